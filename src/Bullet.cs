/*
 * Handles an enemy projectile aimed once, at spawn, at where the player is predicted to be. Its
 * speed is capped at twice the player's maxSpeed, and it damages the player on contact unless the
 * shield is active. Every bullet self-destructs after 5 seconds.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float moveSpeed;
    public GameObject player;
    private GameObject[] enemys;
    public GameObject explosion;
    public GameObject particulas;
    private Rigidbody2D rb;
    private GameObject target;
    private GameObject generalManager;
    private Vector2 moveDirection;
    public float dano;
    public float ajuste_adaptativo;

    // Start is called before the first frame update
    void Start()
    {
        generalManager=GameObject.Find("GeneralManager");
        // Start overwrites any inspector values for speed and lead.
        moveSpeed=13;
        ajuste_adaptativo=80;

        rb=GetComponent<Rigidbody2D>();
        target=GameObject.FindGameObjectWithTag("Player");
        // Aims ahead of the player by velocity × 80 × deltaTime. For example, velocity (2, 0) at
        // deltaTime 0.02 aims 3.2 units ahead. A player must exist at spawn, since target is used
        // without a check.
        Vector2 targetposition = new Vector2(target.transform.position.x, target.transform.position.y) + target.GetComponent<Rigidbody2D>().velocity * ajuste_adaptativo *Time.deltaTime;
        Vector3 moveDirection1 = new Vector3(targetposition.x, targetposition.y, 0);

        moveDirection = (moveDirection1 - transform.position).normalized * moveSpeed;
        rb.velocity = new Vector2(moveDirection.x, moveDirection.y);
        Destroy(gameObject, 5f);
    }

    // Update is called once per frame
    void Update()
    {
        // For example, maxSpeed 10 caps the bullet at 20, keeping its direction.
        if(target && rb.velocity.magnitude > target.GetComponent<Spaceship>().maxSpeed * 2) {
            rb.velocity = Vector3.ClampMagnitude(rb.velocity, target.GetComponent<Spaceship>().maxSpeed * 2);
        }   
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // A shielded player is ignored entirely: no damage, and the bullet keeps flying.
        if(coll.gameObject.tag == "Player" && !coll.gameObject.GetComponent<Spaceship>().escudo_ativado) {
            Debug.Log(gameObject.name);
            coll.gameObject.GetComponent<Spaceship>().healthAmount-=dano;
            if(coll.gameObject.GetComponent<Spaceship>().healthAmount <= 0) {
                Instantiate(explosion, transform.position, Quaternion.identity);
                Destroy(gameObject);
            } else {
                Instantiate(explosion, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }
}
