/*
 * Destroys any object that enters its trigger or collides with it, unless that object is tagged
 * powerup or planeta, and spawns an explosion there.
 */
using UnityEngine;

public class Escudo : MonoBehaviour
{

    public GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag != "powerup" && coll.gameObject.tag != "planeta") {
			Destroy (coll.gameObject);
			Instantiate (explosion, coll.transform.position, Quaternion.identity);
		}
    }

    void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag != "powerup" && coll.gameObject.tag != "planeta") {
			RaycastHit hit;

			if (Physics.Raycast (transform.position, transform.forward, out hit)) {



			}


		
			Destroy (coll.gameObject);
			// The explosion goes to the transform the 3D raycast hit, if it hit one, and otherwise
			// to the collided object's position.
			Instantiate (explosion, hit.transform != null ? hit.transform.position : coll.transform.position, Quaternion.identity);

		}


	}
}
