/*
 * Removes a coin particle effect about two seconds after its first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class moeda_particula_control : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    void Update()
    {

      
        // A new timer starts every frame, and the earliest one destroys the object.
        StartCoroutine(KillOnAnimationEnd());
    
    }

    IEnumerator KillOnAnimationEnd()
    {

        yield return new WaitForSeconds(2.0f);
        Destroy(this.gameObject);

    }
}
