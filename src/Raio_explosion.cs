/*
 * Destroys whatever non-Player object first enters its trigger, then destroys itself.
 */
using UnityEngine;

public class Raio_explosion : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.tag != "Player")
        {
            Destroy(coll.gameObject);
        }
        
        Destroy(gameObject);
    }
}
