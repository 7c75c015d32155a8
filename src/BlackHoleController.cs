/*
 * Handles a black hole's contacts. Solid collisions destroy the other object with an explosion,
 * and tipo picks which tag is spared. The trigger zone marks enemies and asteroids as inside the
 * field while they overlap. It destroys the player on entry.
 */
using UnityEngine;

public class BlackHoleController : MonoBehaviour
{
    public GameObject explosion;
    public string tipo;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D coll) {
        if(coll.gameObject.tag == "Player") {
            Debug.Log("Player");
        }
        // With tipo "PowerUp" everything except the player is destroyed. Any other tipo destroys
        // everything except objects tagged "poweup", player included.
        if(tipo == "PowerUp") {
            if(coll.gameObject.tag != "Player") {
            Instantiate(explosion, coll.transform.position, Quaternion.identity);
            Destroy(coll.gameObject); 
         }   
        } else {
            if(coll.gameObject.tag != "poweup") {
            Instantiate(explosion, coll.transform.position, Quaternion.identity);
            Destroy(coll.gameObject); 
            }
        }
        
    }

    void OnTriggerEnter2D(Collider2D coll) {
       if(coll.gameObject.tag == "enemy") {
            // These flags are raised on entry and cleared in OnTriggerExit2D. The EnemyControl and
            // Asteroide components read them.
            coll.gameObject.GetComponent<EnemyControl>().on_blackhole_field=true;
        }
        if(coll.gameObject.tag == "asteroide") {
            coll.gameObject.GetComponent<Asteroide>().on_blackhole_field=true;
        }
        if(coll.gameObject.tag == "Player") {
            Instantiate(explosion, coll.transform.position, Quaternion.identity);
            Destroy(coll.gameObject); 
        }
    }

    void OnTriggerExit2D(Collider2D coll) {
        if(coll.gameObject.tag == "enemy") {
            coll.gameObject.GetComponent<EnemyControl>().on_blackhole_field=false;
        }
        if(coll.gameObject.tag == "asteroide") {
            coll.gameObject.GetComponent<Asteroide>().on_blackhole_field=false;
        }
    }
}
