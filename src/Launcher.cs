/*
 * Pushes a 2D rocket along its up axis with a constant thrust, plus a boost while the rocket is
 * being clicked, and weakens its gravity with height above the ground object. Each press grants a
 * boost of 30 while chances remain, and each release removes the boost and uses up one chance.
 */
using UnityEngine;

public class Launcher : MonoBehaviour
{
    public GameObject chao;
    public float thrust;
    public float extra_thrust;
    public int chances = 2;
    float dist;
    public Rigidbody2D rb;
    public float gravity;
    public float gcalc;
    public float passo_g;
    public float gg;
    float max_gravity;
    float min_gravity;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        gravity = 1;
        max_gravity = 1f;
        min_gravity = 0.6f;
        passo_g = 0.1f;
    }
    void FixedUpdate()
    {
        // Treats 40 world units above chao as one Earth radius, with gg following inverse-square
        // gravity from Earth's gravitational parameter. At ground level gg is about 9.82, so the
        // scale is 1; 40 units up it is a quarter, which the clamp raises to 0.6.
        dist = ((rb.transform.position.y - chao.transform.position.y)/40) * 6.371e6f;
        gg = 3.9861833e14f / Mathf.Pow(6.371e6f + dist, 2);
        rb.AddForce(transform.up * (thrust + extra_thrust));
        rb.gravityScale = gg / 9.82f;
        if (rb.gravityScale < min_gravity)
        {
            rb.gravityScale = min_gravity;
        }
        if (rb.gravityScale > max_gravity)
        {
            rb.gravityScale = max_gravity;
        }
        
    }
    void OnMouseDown()
    {
        if (chances > 0)
        {
            extra_thrust = 30;
        }

    }
    void OnMouseUp()
    {
        extra_thrust = 0;
        // Decrements on every release, also when no boost was granted, so the count can fall below
        // zero.
        chances--;
    }

}
