/*
 * Moves a body from the horizontal and vertical axes and pushes it toward the mouse while the left
 * button is held. It loses 0.1 health per "projetil" trigger and is destroyed at zero health.
 */
using UnityEngine;

public class Cat : MonoBehaviour
{
    public float healthAmount;

    float dirX, dirY;

    private Rigidbody2D rb;
    private float fTime;
    [SerializeField]
    private float moveSpeed = 5f;

    public float CurveSpeed = 5f; 
    public float MoveSpeed = 1f;

	Vector3 vLastPos = Vector3.zero;
	
    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        vLastPos=transform.position;
        // Health starts at 1 here, so ten projectile hits destroy it.
        healthAmount=1;
    }

    // Update is called once per frame
    void Update()
    {
        dirX = Input.GetAxis("Horizontal") * moveSpeed;
        dirY = Input.GetAxis("Vertical") * moveSpeed;

        if(Input.GetMouseButton(0)) {
            Vector3 mousePos=Input.mousePosition;
            // z=10 is the distance in front of the camera at which the screen point is converted
            // to world space.
            mousePos.z=10;
            mousePos=Camera.main.ScreenToWorldPoint(mousePos);
            Vector3 difference=mousePos-this.transform.position;
            this.GetComponent<Rigidbody2D>().AddForceAtPosition((difference.normalized*100000)*Time.deltaTime, mousePos);
        }

        if(healthAmount <= 0) {
            Destroy(gameObject);
        }
    }

    void FixedUpdate()
    {
        // Velocity is replaced every physics step from the axis input read in Update.
        rb.velocity = new Vector2(dirX, dirY);        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "projetil") {
            healthAmount-=0.1f;
        }
    }
}
