/*
 * Short-lived effect that destroys its own GameObject 0.7 seconds after its first frame update,
 * using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class explosion_control : MonoBehaviour {
  
	public explosion_control () {
      
    }

	void Start () 
	{
		
	}

	void Update () 
	{

		StartCoroutine(KillOnAnimationEnd());
		
	}

	IEnumerator KillOnAnimationEnd()
	{
		yield return new WaitForSeconds(0.7f);
		Destroy(gameObject);
	}

}
