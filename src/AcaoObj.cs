/*
 * Governs a timed object such as a meteor that lives for five seconds, blinks between white and
 * red during its last two, then explodes. Collisions decide its fate. Touching a line-tagged
 * object repels it, retags it as alterado, moves it to the meteor_flame layer and destroys the
 * line. Hitting an alterado, asteroide or spaceship object destroys both it and the other object.
 * Touching the Player destroys only this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AcaoObj : MonoBehaviour
{
    public GameObject explosion;
    public GameObject particulas;

    /// <summary>
    /// The total lifetime in seconds, which both the blinking start and the explosion are measured
    /// from.
    /// </summary>
    float live_time = 5f;

    GameObject alvo_spaceship;      //Store a spaceship for searching the target
    Vector3 alvo;                   //Store the target of the spaceship
    Vector3 direcao;                //Store the direction to the target
    static int destruidas;          //Store the amount of spaceship destroyed
    int escaparam;                  //Store the amount of spaceship escaped

    public Text destruiu;
    public Text escapou;            //Store the UI text

    float friction = 0.985f;

    Vector3 pos_start;
    Vector3 pos_end;                 //Store the start and end of the swipe
    public float speed;
    float asteroid_speed;
    int segundos;
    float start_time;
    float time_count;               //used as a timer
    float accel = 40f;

    float spriteBlinkingTimer = 0.0f;
    float spriteBlinkingMiniDuration = 0.1f;     // Set this to the time you want the sprite to be visible/invisible


    float spriteBlinkingTotalTimer = 0.0f;
    float spriteBlinkingTotalDuration = 1f;     // Set this to the total duration of sprite blinking
    bool startBlinking = false;

    float rotateSpeed = 200f;
    public float maxSpeed = 15f;

    // Use this for initialization
    void Start()
    {

        start_time= Time.time;
    
        // Powerup objects skip the random target and spin.
        if (this.gameObject.tag != "powerup")
        {
            // The target is a point on the line y = 0, and direcao is the unit vector from this
            // object toward it.
            alvo = new Vector3(Random.Range(4f, -4f), 0);
            direcao = alvo - this.transform.position;
            direcao = direcao.normalized;
            // Adds a random spin of 1 to 50 so that rocks do not all turn alike.
            GetComponent<Rigidbody2D>().AddTorque(Random.Range(1f, 50f));
        }
   }

    void FixedUpdate()
    {
        if(gameObject.tag == "asteroide")
        {
        }
    }

    /// <summary>
    /// Called every frame while startBlinking is set, it swaps the sprite colour between white and
    /// red every 0.1 seconds for one second, then resets its timer, clears the flag and re-enables
    /// the renderer.
    /// </summary>
    void SpriteBlinkingEffect()
    {
        spriteBlinkingTotalTimer += Time.deltaTime;

        if (spriteBlinkingTotalTimer >= spriteBlinkingTotalDuration)
        {
            startBlinking = false;
            spriteBlinkingTotalTimer = 0.0f;
            // the total sprite effect duration is over, put back the sprite renderer in visible state
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            return;
        }

        // mini timer for sprite visibility in the coded total duration
        // at each spriteBlinkingMiniDuration the sprite appears/disappears 
        spriteBlinkingTimer += Time.deltaTime;

        // The blink comes from a colour swap rather than from hiding the sprite, and any colour
        // other than white, such as red after a line hit, turns white on the next swap.
        if (spriteBlinkingTimer >= spriteBlinkingMiniDuration)
        {
            spriteBlinkingTimer = 0.0f;
            if (GetComponent<SpriteRenderer>().color == Color.white)
            {
                GetComponent<SpriteRenderer>().color = Color.red;
            }
            else
            {
                GetComponent<SpriteRenderer>().color = Color.white;
            }

        }
    }

    // Update is called once per frame
    void Update()
    {

        if (startBlinking == true)
        {
            SpriteBlinkingEffect();
        }



        if (gameObject.tag == "asteroide")
        {
        }
        // Elapsed seconds since Start; for example, a start at 12.0 and a current time of 15.5
        // give 3.5, which falls inside the blinking window.
        time_count = Time.time - start_time;

        // After three seconds, the flag is set again every frame, so one blink run covers seconds
        // 3 to 4 and a second run covers seconds 4 to 5, until the explosion.
        if (time_count >live_time-2)        // Allows for the currently targeted object to remain onscreen for at least 3 seconds
            startBlinking = true;

        // Spawns the explosion and particles at z = 0 so they share the 2D plane, whatever the
        // object's own depth.
        if (time_count > live_time)        // Allows for the currently targeted object to remain onscreen for at least 3 seconds
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            Instantiate(particulas, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            Destroy(this.gameObject);
        }

        if (gameObject.tag == "asteroide")
        {
        }

        if (transform.position.y < -10 || transform.position.y > 10 || transform.position.x < -10 || transform.position.x > 10)
        {
        }
    }
    // collision behavior
    void OnCollisionEnter2D(Collision2D coll)
    {
        // Both objects receive this callback, so when two objects with this script meet, each
        // checks the other's tag. A line hit pushes away from every contact point with a force of
        // 60 times the mass, so a rock of mass 2 gets a force of 120.
        if(coll.gameObject.tag=="linha" && this.gameObject.tag!="spaceship"){
            foreach (ContactPoint2D contact in coll.contacts)
            {
                Vector2 position = contact.point;
                float velocity = 60 * this.GetComponent<Rigidbody2D>().mass;
                Vector3 repelDirection = transform.position - new Vector3(position.x,position.y,0);
                repelDirection.Normalize();
                GetComponent<Rigidbody2D>().AddForce(repelDirection*velocity);
                // The alterado tag is what makes later collisions treat this object as a deflected
                // rock, and the layer set by number is replaced at once by the meteor_flame layer.
                transform.tag = "alterado";
                this.gameObject.layer = 7;
                this.gameObject.layer = LayerMask.NameToLayer("meteor_flame");
                GetComponent<SpriteRenderer>().color = Color.red;
            }
            // Destroy takes effect at the end of the frame, so the line's tag can still be read
            // below; the line must have a parent, because that parent is destroyed too.
            Destroy(coll.gameObject);
            if (coll.gameObject.tag == "linha")
                Destroy(coll.transform.parent.gameObject);
            Debug.Log("1 - Não autorizado this= " + this.gameObject.tag + " other= " + coll.gameObject.tag);
        }
        // Meeting a deflected alterado object destroys both objects, with effects at each contact
        // point.
        if (coll.gameObject.tag == "alterado")
        {
            Debug.Log("colidiu outros");
            foreach (ContactPoint2D contact in coll.contacts)
            {
               Vector2 position = contact.point;
               Instantiate(explosion, new Vector3(position.x, position.y, 0), Quaternion.identity);
               Instantiate(particulas, new Vector3(position.x, position.y, 0), Quaternion.identity);
            }
            Destroy(this.gameObject);
            Destroy(coll.gameObject);
            Debug.Log("2 - Não autorizado this= " + this.gameObject.tag + " other= " + coll.gameObject.tag);


        }
        // A spaceship hit by anything other than a spaceship or asteroide destroys both objects,
        // and the shared (static) counter updates the destruiu text, which must be assigned.
        if (coll.gameObject.tag == "spaceship" && this.gameObject.tag != "spaceship" && this.gameObject.tag != "asteroide")
        {
            foreach (ContactPoint2D contact in coll.contacts)
            {
                Vector2 position = contact.point;
                Instantiate(explosion, new Vector3(position.x, position.y, 0), Quaternion.identity);
                Instantiate(particulas, new Vector3(position.x, position.y, 0), Quaternion.identity);
            }
            Destroy(this.gameObject);
            Destroy(coll.gameObject);
            destruidas++;
            destruiu.text = destruidas.ToString();
            Debug.Log("3 - Não autorizado this= " + this.gameObject.tag + " other= " + coll.gameObject.tag);
        }
        // The player is left intact, and only this object is destroyed.
        if (coll.gameObject.tag == "Player")
        {
            foreach (ContactPoint2D contact in coll.contacts)
            {
                Vector2 position = contact.point;
                Instantiate(explosion, new Vector3(position.x, position.y, 0), Quaternion.identity);
                Instantiate(particulas, new Vector3(position.x, position.y, 0), Quaternion.identity);
            }
            Destroy(this.gameObject);
        }
        // Colliding with an asteroide destroys both objects, with the same effects at each
        // contact.
        if (coll.gameObject.tag == "asteroide")
        {
            foreach (ContactPoint2D contact in coll.contacts)
            {
                Vector2 position = contact.point;
                Instantiate(explosion, new Vector3(position.x, position.y, 0), Quaternion.identity);
                Instantiate(particulas, new Vector3(position.x, position.y, 0), Quaternion.identity);
            }
            Destroy(this.gameObject);
            Destroy(coll.gameObject);
        }
    }
}
