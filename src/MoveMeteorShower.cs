/*
 * Gives this object's Rigidbody2D a downward unit impulse every frame, so its downward speed keeps
 * growing unless other forces resist it.
 */
using UnityEngine;

public class MoveMeteorShower : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        GetComponent<Rigidbody2D>().AddForce(new Vector3(0, -1f, 0), ForceMode2D.Impulse);
    }
}
