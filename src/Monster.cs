/*
 * Drives an enemy ship that turns toward the Player-tagged object each frame. While farther away
 * than a random standoff distance, it pushes itself toward the player. It fires an aimed bullet
 * whenever its timer allows and the player is in range. Start sets a random fire interval and
 * standoff distance, and measures the main camera's view. Both the firing range and the
 * self-removal range scale with that view height.
 */
using UnityEngine;

public class Monster : MonoBehaviour {
    public GameObject bullet;             // The projectile to be fired

    Transform target;                   // A target for the enemy to steer toward
    bool libera;                        // Whether or not able to alter this enemy's movment
    GameObject[] monsters;              // All enemys within the scene, at load

    public float healthAmount = 0;         // The current healthAmount left for this enemy to live
    public float healthStart;
    public float fireRate = 0;             // How rapidly this enemy fires at its target
    float nextFire;
    float speed;

    [Header("Variaveis Diversas")]
    float height;
    float width;                        // The height and width (mesh size) of this enemy

    float distance_target = 5f;
    float distance_others = 4f;
    bool para;
    float more_close;
    float shotSpeed;
    // Use this for initialization
    void Start()
    {
        // Each enemy fires on its own random interval of 1 to 3 seconds, and setting nextFire to
        // now lets the first shot go as soon as the player is in range.
        fireRate = Random.Range(1f, 3f);
        nextFire = Time.time;
        target = GameObject.FindGameObjectWithTag("Player").transform;
        // Replaces the field's default of 5 with a standoff distance between 10 and 20 units.
        distance_target = Random.Range(10f, 20f);
        // Orthographic size is half the visible height, so a size of 5 gives a height of 10 and a
        // width of 10 times the aspect ratio.
        height = 2f * Camera.main.orthographicSize;
        width = height * Camera.main.aspect;
        healthStart = 1;
        healthAmount = healthStart;

    }
    void Update()
    {
        CheckIfTimeToFire();

        if (target)                 // Si hay un player en la escena
        {
            Vector2 dir = (Vector2)target.position - GetComponent<Rigidbody2D>().position;
            dir.Normalize();
            // The z part of this cross product is the signed sine of the angle between the ship's
            // up axis and the player direction. With up at (0, 1) and the player at (1, 0), it
            // gives 1 and an angular velocity of -2000, which turns the ship clockwise toward the
            // player.
            float zAxisRotation = Vector3.Cross(dir, transform.up).z;
            GetComponent<Rigidbody2D>().angularVelocity = -zAxisRotation * 2000;
               float distance = Vector2.Distance(target.position, transform.position);    // euclidean distance

            speed = distance / 30f;
            // With a height of 10, the enemy is removed once it is more than 50 from the player.
            if (distance > height*5)
            {
                Destroy(this.gameObject);
            }
        }

        // After the loop, more_close holds the smallest distance from any other monster to the
        // player, or 100 if none is closer.
        monsters = GameObject.FindGameObjectsWithTag("monster");
        more_close = 100;

        for (int i = 0; i < monsters.Length; i++)
        {
            // For each monster in the scene
            if (!ReferenceEquals(gameObject, monsters[i]))
            {
                if (target)
                    if (Vector2.Distance(monsters[i].transform.position, target.position) < more_close)
                    {
                        more_close = Vector2.Distance(monsters[i].transform.position, target.position);
                    }
                    if (Vector2.Distance(monsters[i].transform.position, transform.position) <  distance_others)
                {
                }
            }
        }
        if (target)
            if (Vector2.Distance(transform.position, target.position) > distance_target)
                GetComponent<Rigidbody2D>().AddForceAtPosition(((target.position - transform.position).normalized) * Random.Range(1000f, 2500f) * Time.deltaTime, target.position);
    }
    void CheckIfTimeToFire()
    {
        if (target && Time.time > nextFire)
        {
            // With a height of 10 the enemy shoots only while the player is within 5.
            if (Vector2.Distance(target.position, transform.position) < height / 2)    
            {
                GameObject shot = Instantiate(bullet, transform.position, Quaternion.identity);
                // The next shot waits a full fireRate interval after this one.
                nextFire = Time.time + fireRate;

                Vector3 diff = target.position - transform.position;
                // Atan2 gives the angle from the positive x axis in radians; converted to degrees
                // and applied about z, it points the bullet's right axis at the player, so a
                // player straight above gives 90 degrees.
                float atan2 = Mathf.Atan2(diff.y, diff.x);
                float zAxisRotation = atan2 * (180 / Mathf.PI);
                shot.transform.rotation = Quaternion.AngleAxis(zAxisRotation, Vector3.forward);
                libera = false;
            }
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {


    }
}
