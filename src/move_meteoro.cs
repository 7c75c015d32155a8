/*
 * Steers a 2D meteor toward the object tagged "spaceship" each physics step, turning toward it and
 * moving along its up axis at a speed picked again between 4 and 15 on every step.
 */
using UnityEngine;

public class move_meteoro : MonoBehaviour {
    private Transform alvo;
    public float speed;
    public float angularSpeed = 300 ;
    private Rigidbody2D rb;

    void Start () {
        alvo = GameObject.FindGameObjectWithTag("spaceship").transform;
        rb = GetComponent<Rigidbody2D>();
    }
	
	void Update () {
        
	}

    void FixedUpdate()
    {

        speed = Random.Range(4f, 15f);

        Vector2 direction = (Vector2)alvo.position - rb.position;
        direction.Normalize();

        // The sign of the cross product's z tells which side the target is on. A target to the
        // right of an upward-facing meteor gives 1, so angular velocity becomes -300 and the
        // meteor turns clockwise toward it.
        float rotateAmount = Vector3.Cross(direction, transform.up).z;
        rb.angularVelocity = -rotateAmount * angularSpeed;
        rb.velocity = (transform.up * speed);
    }
}
