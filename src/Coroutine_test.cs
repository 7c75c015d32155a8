using UnityEngine;

public class Coroutine_test : MonoBehaviour {
	// Use this for initialization
	void Start () {
		InvokeRepeating("Example",1f,1.5f);
	}

	void Example()
	{
		
	}
				

}
