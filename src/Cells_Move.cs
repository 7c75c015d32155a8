/*
 * Pulls this body toward the Player-tagged object every frame, using a force of 9000 times the
 * smoothed frame time, or about 150 at 60 frames per second.
 */
using UnityEngine;

public class Cells_move : MonoBehaviour
{

    GameObject osmos;
    // Use this for initialization
    void Start()
    {
        // A Player-tagged object must exist at start, because Update reads its position every
        // frame.
        osmos = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Rigidbody2D>().AddForce((osmos.transform.position - transform.position).normalized * 9000 * Time.smoothDeltaTime);
    }
    void Movimenta()
    {
        
    }
}
