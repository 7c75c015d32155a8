/*
 * Gives the rocket one small upward impulse per press of the left mouse button, read in
 * FixedUpdate. The shoot flag latches after the first physics step with the button held and is
 * cleared at the first physics step with it up, so holding the button does not repeat the push;
 * at a fixed step of 0.02 the impulse is (0, 1).
 */
using UnityEngine;

public class Launch : MonoBehaviour
{
    public GameObject rocket; //reference for the sprite of the rocket
    private bool shoot; //controll if you are trying to thrust
    

	// Use this for initialization
	void Start () {
		
	}
	
    void FixedUpdate()
    {
        if (Input.GetMouseButton(0))
        {
            if (!shoot)
                rocket.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 50) * Time.deltaTime, ForceMode2D.Impulse);
            shoot = true;
        }
        else
        {
            shoot = false;
        }
    }
	// Update is called once per frame
	void Update () {
       
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        
    }

    void OnMouseDown()
    {
        
    }
}
