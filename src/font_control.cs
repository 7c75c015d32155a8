/*
 * Uses the same self-removal as the explosion effect, but this GameObject is destroyed 0.4 seconds
 * after its first update.
 */
using UnityEngine;
using System.Collections;


public class font_control : MonoBehaviour {
  
	public font_control () {
      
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
		yield return new WaitForSeconds(0.4f);
		Destroy(gameObject);
	}

}
