using UnityEngine;

public class Destroi_projetil : MonoBehaviour {

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if (transform.position.y > 6||transform.position.y < -2 ||transform.position.x > 2 ||transform.position.x < -2)
        {
            Destroy(gameObject);
        }
	}
}
