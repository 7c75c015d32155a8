/*
 * Builds a circular edge collider of radius 12 in local space and shrinks it a little each frame,
 * so the ring closes in over time; any collider entering its trigger is replaced by an explosion
 * and destroyed.
 */
using UnityEngine;

public class Limites : MonoBehaviour
{
    public GameObject explosion;
    private int NumEdges = 100;
    private float Radius = 12f;

    void Update()
    {
        // Shrinks by 0.002 per frame, not per second; at 60 frames per second a unit scale reaches
        // zero after 500 frames, about 8.3 seconds.
        if(transform.localScale.x > 0)
        transform.localScale -= new Vector3(.002f,.002f,.002f);
    }

    void Start()
    {
        EdgeCollider2D edgeCollider = GetComponent<EdgeCollider2D>();
        Vector2[] newVertices = new Vector2[NumEdges + 1];
        for (int i = 0; i <= NumEdges; i++)
        {
            // The points are evenly spaced about 3.6 degrees apart, so point 25 sits at 90
            // degrees, at (0, 12), and point 100 repeats point 0 at 360 degrees, closing the ring.
            float angle = 2 * Mathf.PI * i / NumEdges;
            float x = Radius * Mathf.Cos(angle);
            float y = Radius * Mathf.Sin(angle);
            newVertices[i] = new Vector2(x, y);
        }
        edgeCollider.points = newVertices;
    }

    void OnTriggerExit2D(Collider2D coll)
    {
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        // This only fires if the EdgeCollider2D is set as a trigger.
        Instantiate(explosion, coll.transform.position, Quaternion.identity);
        Destroy(coll.gameObject);
    }
}
