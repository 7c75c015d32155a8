/*
 * Flies a 3D rocket with built-in gravity turned off and replaced by a custom downward
 * acceleration whose scale shrinks with height above the planet object. Each physics step applies
 * that gravity and the thrust, spins the rocket about the world up axis and moves a follow camera
 * along. Once the rocket passes a height of 200, the main camera is moved below it, looking up.
 */
using UnityEngine;

public class Launcher3D : MonoBehaviour
{
    Rigidbody rb;
    public GameObject planeta;
    public float thrust;
    public float extra_thrust;
    public int chances = 2;
    public Camera cam;
    public Camera cam2;
    public float dist;
    public float gravity;
    public float gcalc;
    public float passo_g;
    public float gg;
    float max_gravity;
    float min_gravity;
    public static float globalGravity = -9.81f;
    public float gravityScale = 1.0f;

    void OnEnable()
    {
        rb = GetComponent<Rigidbody>();
        rb.useGravity = false;
        gravity = 1;
        max_gravity = 1f;
        min_gravity = 0.2f;
        passo_g = 0.1f;
    }
	
	void FixedUpdate ()
    {
        // Uses the gravityScale computed in the previous step, because the new value is only
        // worked out further down; this local hides the gravity field.
        Vector3 gravity = globalGravity * gravityScale * Vector3.up;
        rb.AddForce(gravity, ForceMode.Acceleration);
        // Here 400 units equal one Earth radius, so 400 units up gives a quarter of surface
        // gravity, which the clamp keeps at no less than 0.2.
        dist = ((rb.transform.position.y - planeta.transform.position.y)/400) * 6.371e6f;
        gg = 3.9861833e14f / Mathf.Pow(6.371e6f + dist, 2);
        rb.AddForce(transform.up * (thrust + extra_thrust));
        // Spins 10 degrees per second about world up, whatever the rocket's own tilt.
        rb.transform.Rotate((Vector3.up * Time.deltaTime * 10), Space.World);
        gravityScale = gg / 9.82f;
        // Keeps cam2 25 units below the rocket at x 0 and pulls it back one unit in z every step
        // until it reaches -500.
        cam2.transform.position = new Vector3(0, rb.transform.position.y - 25, cam2.transform.position.z - 1);
        if (cam2.transform.position.z < -500) cam2.transform.position = new Vector3(0, cam2.transform.position.y, -500);
        if (gravityScale < min_gravity)
        {
            gravityScale = min_gravity;
        }
        if (gravityScale > max_gravity)
        {
            gravityScale = max_gravity;
        }
        // Only the step in which the height passes 200 switches the main camera: the height one
        // step back (less the velocity times the step) was at most 200. A rotation of -90 about x
        // makes the camera face +y, toward the rocket above.
        if (rb.transform.position.y > 200)
        {
            if (rb.transform.position.y - rb.velocity.y * Time.deltaTime <= 200)
            {
                cam.transform.position = new Vector3(-3.5f, 100, 0);
                cam.transform.rotation = Quaternion.Euler(-90, 0, 0);
                Debug.Log("feito");
            }
        }
    }
}
