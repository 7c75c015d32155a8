/*
 * Destroys the particle's GameObject four seconds after it starts; the timer coroutine is launched
 * once from Start, so only one runs per object.
 */
using UnityEngine;
using System.Collections;

public class Particula_controls : MonoBehaviour 
{

    public Particula_controls () {
      
    }


	// Use this for initialization
	void Start () 
	{
		StartCoroutine(KillOnAnimationEnd());
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	/////////////// Destrói a Partícula após 4 segundos.

	IEnumerator KillOnAnimationEnd()
	{
		yield return new WaitForSeconds(4f);
		Destroy(gameObject);
	}

}
