/*
 * Turns a mouse drag into a projectile launch. Pressing records the start point in world space.
 * Releasing measures the drag vector and fires a projectile from the start point with an impulse
 * proportional to that vector, subject to a tap filter, a height limit and a cooldown.
 */
using UnityEngine;

public class ControleProjetil : MonoBehaviour {

    public GameObject projetil;
    private GameObject clone;
    private bool controle = false;
    private Vector2 direction;
    private float speed;
	private Vector3 pos_start;
	private Vector3 pos_end;
	public float fireRate;
	private bool valido;
	private float altura_max_criacao = 1f;
	private float nextFire = 0.01f;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		// The controle flag means only the first frame of a held press records the start point.
		if(Input.GetMouseButton(0) && controle == false ){
            controle = true;
			pos_start = Input.mousePosition;
			pos_start.z = 45;
			pos_start = Camera.main.ScreenToWorldPoint(pos_start);
		}

		if (Input.GetMouseButtonUp(0))
		{
            controle = false;
			pos_end = Input.mousePosition;
			pos_end = Camera.main.ScreenToWorldPoint(pos_end);

			var delta = pos_end-pos_start;

			// Drags shorter than 0.1 world units on both axes count as taps and fire nothing.
			if(Mathf.Abs(delta.x) < 0.1f && Mathf.Abs (delta.y) < 0.1)
			{
				valido = false;
			}
			else{

				valido = true;
			}
			
			if(pos_start.y < altura_max_criacao && valido == true && Time.time > nextFire){
				nextFire = Time.time + fireRate;
				
				clone = Instantiate(projetil,pos_start,Quaternion.identity); 
				// The Vector3 delta is converted to Vector2, dropping z, then scaled by 15; a drag
				// of (0, 2) gives an impulse of (0, 30).
				clone.GetComponent<Rigidbody2D>().AddForce( delta* 15f, ForceMode2D.Impulse );
			}
		}
	}
}
