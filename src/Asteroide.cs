/*
 * Runs one asteroid in a 2D scene. Start finds the scene managers by name and, if the asteroid was
 * spawned off screen, aims its rigidbody at a random point. Each frame, Update keeps the direction
 * of travel but resets the speed from the remaining health, and destroys the asteroid once it has
 * entered and then left the view. When health falls below 1, it spawns effects and either drops a
 * coin or splits into two smaller asteroids. The children get their size and start health written
 * right after Instantiate, before their own Start copies healthStart into healthAmount. OnDestroy
 * credits the kill to LevelManager only when destruido_by_player was set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;


public class Asteroide : MonoBehaviour
{
      
    /// <summary>
    /// Last nonzero velocity, kept so the asteroid can resume its old direction if physics brings
    /// it to a stop.
    /// </summary>
    private Vector2 velocity_temp = new Vector2(0f,0f);
    public GameObject explosion;

    public GameObject particulas;

    public GameObject moeda;
 
    GameObject generalManager;


    // Referencias
    private GameObject ArmoryManager;
    private GameObject player;
    private GameObject levelmanager;
    private GameObject saveload;
    public GameObject asteroide_level0;
    public GameObject asteroide_level1;
    public GameObject asteroide_level2;
    public string tipo;

    // Asteroide stuff
    Vector2 direction;
    float rotateAmount;

    private float height;
    private float width;


    private Rigidbody2D rb;

    Vector2 moveDirection;

    public bool destruido_by_player;

    public bool on_blackhole_field;

    public bool cruzou;
  
    private Vector3 direcao;
 
    private Vector3 alvo_aleatorio;

    private Vector3 pos_start;
    private Vector3 pos_end;

    public float speed;
    private float asteroid_speed;
    private float maxSpeed;

    public float dano;

    public float healthAmount;
    public float healthStart;

    public int level_enemy;

    public int tamanho; // 0 -> Muito pequeno, 1 -> Pequeno, 2 -> medio, 3 -> grande

    public Vector2 alvo;

    public Vector3 pp;
    public bool entrou_tela;
    public bool atual;

    private int z_objeto;


    public bool criado_fora_tela;

    // Start is called before the first frame update
    void Start()
    {

        height = 2f * Camera.main.orthographicSize;
        width = height * Camera.main.aspect;


        // Referencias
        generalManager = GameObject.Find ("GeneralManager");
		player= GameObject.FindGameObjectWithTag ("Player");

        alvo_aleatorio = new Vector2(Random.Range(-10f, 10f), Random.Range(-10f, 10f));

  
        ArmoryManager = GameObject.Find ("ArmoryManager");

      
        levelmanager= GameObject.Find ("LevelManager");
    

        saveload = GameObject.Find ("SaveLoad");

        rb = GetComponent<Rigidbody2D>();
      

        destruido_by_player = false;


        maxSpeed = Random.Range(0.002f, 0.005f);


	// For split children this reads the halved value the parent assigned after Instantiate, since
	// Start runs after that assignment.
	healthAmount = healthStart;


        // se vem dos lados

        if(criado_fora_tela){

        // Picks a target between -8 and 8.1 on x and -16 and 16.1 on y; the velocity is the offset
        // to it scaled by size (size 0 uses 6, size 1 uses 5, size 2 uses 4, size 3 uses 3), and
        // any other tamanho leaves the velocity unchanged.
        pp = new Vector3(Random.Range(-8f, 8.1f), Random.Range(-16f, 16.1f), 1);

		moveDirection = pp - transform.position;

        if(tamanho == 0) {

		    rb.velocity = new Vector2(moveDirection.x, moveDirection.y) * 6f;
        }

        if(tamanho == 1) {

		    rb.velocity = new Vector2(moveDirection.x, moveDirection.y) * 5f;
        }

         if(tamanho == 2) {

		    rb.velocity = new Vector2(moveDirection.x, moveDirection.y) * 4f;
        }

         if(tamanho == 3) {

		    rb.velocity = new Vector2(moveDirection.x, moveDirection.y) * 3f;
        }


        }

    }

    private void Update() {

   
        // Speed falls linearly as health rises: health 1000 gives -0.9 + 8.001 = 7.101, and health
        // 0 gives 8.001.
        speed = (-0.0009f * healthAmount) + 8.001f;

          if(player) {

             // Hard bounds in world units, checked only while a player exists: beyond 22 on x or
             // 32 on y the asteroid is removed.
             if(Mathf.Abs(transform.position.x) > 22f ||Mathf.Abs(transform.position.y) > 32f ) {
 
                    Destroy(this.gameObject);
             }

          }

            // Hysteresis: entrou_tela is set once the asteroid is within the inner 5% margin, and
            // atual is cleared only beyond 5% outside the view. This lets an asteroid spawned off
            // screen travel in without being destroyed, and removes it only after it has been seen
            // and then left.
            Vector3 viewPos = Camera.main.WorldToViewportPoint(transform.position);
            if (viewPos.x >= 0.05f && viewPos.x <= 0.95f && viewPos.y >= 0.05f && viewPos.y <= 0.95f)
            {
                entrou_tela = true;
                atual = true;
            }

            if (viewPos.x < -0.05f || viewPos.x > 1.05f || viewPos.y <  -0.05f || viewPos.y > 1.05f)
            {
                atual = false;
            }

            if(entrou_tela == true && atual == false) {

                Destroy(this.gameObject);

            }


   // Only the direction survives from physics; the magnitude is replaced by speed every frame. If
   // the body has stopped, the last recorded direction is reused, and if that was never set,
   // normalized is zero and the asteroid stays still.
   if(rb.velocity != Vector2.zero) {   

        velocity_temp = rb.velocity;

        Vector2 sentido = rb.velocity.normalized;

        rb.velocity = sentido * speed;


   } else {


        Vector2 sentido = velocity_temp.normalized;

        rb.velocity = sentido * speed;


   }


    if(healthAmount < 1f) {

        // healthStart is a float, so this is float division. For example, 100 gives 50, while 1
        // gives 0.5, which rounds to 0 and is raised to the floor of 1 below.
        int new_health = Mathf.RoundToInt(healthStart / 2);

        if(new_health <= 1) {
            new_health = 1;
        }


        Instantiate(explosion, transform.position, Quaternion.identity);
		Instantiate(particulas, transform.position, Quaternion.identity);


        // The smallest size drops a coin and does not split.
        if(tamanho == 0) {

           Instantiate(moeda, transform.position , Quaternion.identity);


        }


        if(tamanho == 1) {  // se era pequeno divide em 2 muito pequenos

        // The shared z counter on LevelManager is bumped by 2 before each child, so every spawned
        // piece gets its own depth.
        levelmanager.GetComponent<LevelManager>().z_objeto += 2;

        z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;

       GameObject asteroide_pequeno1 = Instantiate(asteroide_level0, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);  


        // The child starts with the parent's velocity and is then pushed right; its sibling is
        // pushed left with the same force, so the pair separates. Size 1 splits use 2000, and
        // larger sizes use 4000.
        asteroide_pequeno1.GetComponent<Rigidbody2D>().velocity  = rb.velocity;

         asteroide_pequeno1.GetComponent<Asteroide>().tamanho = 0;

         asteroide_pequeno1.GetComponent<Asteroide>().healthStart = new_health;


        asteroide_pequeno1.GetComponent<Rigidbody2D>().AddForce(Vector2.right * 2000);



        levelmanager.GetComponent<LevelManager>().z_objeto += 2;
        z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;


       GameObject asteroide_pequeno2 = Instantiate(asteroide_level0, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);

        asteroide_pequeno2.GetComponent<Asteroide>().tamanho = 0;

        asteroide_pequeno2.GetComponent<Asteroide>().healthStart = new_health;

        asteroide_pequeno2.GetComponent<Rigidbody2D>().velocity  = rb.velocity;


        asteroide_pequeno2.GetComponent<Rigidbody2D>().AddForce(Vector2.left * 2000);


        }


        // A medium asteroid splits into two size-1 asteroids from asteroide_level1.
        if(tamanho == 2) {  // Se era medio divide em 2 pequenos
         
        levelmanager.GetComponent<LevelManager>().z_objeto += 2;
        z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;



        GameObject asteroide_medio1 = Instantiate(asteroide_level1, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);

       asteroide_medio1.GetComponent<Rigidbody2D>().velocity  = rb.velocity;
       asteroide_medio1.GetComponent<Asteroide>().tamanho = 1;
       asteroide_medio1.GetComponent<Asteroide>().healthStart = new_health;

       asteroide_medio1.GetComponent<Rigidbody2D>().AddForce(Vector2.right * 4000);



        levelmanager.GetComponent<LevelManager>().z_objeto += 2;
        z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;

       GameObject asteroide_medio2 = Instantiate(asteroide_level1, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);

       asteroide_medio2.GetComponent<Asteroide>().tamanho = 1;
       asteroide_medio2.GetComponent<Asteroide>().healthStart = new_health;



       asteroide_medio2.GetComponent<Rigidbody2D>().velocity  = rb.velocity;


        asteroide_medio2.GetComponent<Rigidbody2D>().AddForce(Vector2.left * 4000);



        }



        // A large asteroid splits into two size-2 asteroids from asteroide_level2.
        if(tamanho == 3) {  // Se era grande divide em 2 medios
         
          levelmanager.GetComponent<LevelManager>().z_objeto += 2;
          z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;

        GameObject asteroide_grande1 = Instantiate(asteroide_level2, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);

       asteroide_grande1.GetComponent<Rigidbody2D>().velocity  = rb.velocity;
       asteroide_grande1.GetComponent<Asteroide>().tamanho = 2;

        asteroide_grande1.GetComponent<Asteroide>().healthStart = new_health;

       asteroide_grande1.GetComponent<Rigidbody2D>().AddForce(Vector2.right * 4000);



        levelmanager.GetComponent<LevelManager>().z_objeto += 2;
        z_objeto = levelmanager.GetComponent<LevelManager>().z_objeto;

       GameObject asteroide_grande2 = Instantiate(asteroide_level2, new Vector3(transform.position.x, transform.position.y, z_objeto) , Quaternion.identity);

       asteroide_grande2.GetComponent<Asteroide>().tamanho = 2;
       asteroide_grande2.GetComponent<Asteroide>().healthStart = new_health;


       asteroide_grande2.GetComponent<Rigidbody2D>().velocity  = rb.velocity;


        asteroide_grande2.GetComponent<Rigidbody2D>().AddForce(Vector2.left * 4000);


       }



        // Destroy takes effect at the end of the frame, so the sound and the flag below still run,
        // and destruido_by_player is already true when OnDestroy counts the kill.
        Destroy(this.gameObject);


		if(saveload.GetComponent<SaveLoadData>().sounds == true) {

        AudioManager.instance.PlayEfeitos(14);

        }


        destruido_by_player = true;



    }


    }



      void OnCollisionEnter2D(Collision2D coll) {


        RaycastHit hit;

        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
        }


        // Contact with an unshielded player costs the player 50 health and removes the asteroid
        // without setting destruido_by_player, so no kill or coins are credited. A shielded hit
        // does nothing here.
        if (coll.gameObject.tag == "Player"){


         if(coll.gameObject.GetComponent<Spaceship>().escudo_ativado == false) {


        coll.gameObject.GetComponent<Spaceship>().healthAmount -= 50;


		Instantiate(particulas, transform.position, Quaternion.identity);

          Destroy(this.gameObject);

         }


        }


    }


           void OnTriggerEnter2D(Collider2D coll) {

            float tempo_impacto;

            // Impact timing follows the player's firing delay when it exceeds 0.1 seconds;
            // otherwise it uses 0.1. The player check guards the GetComponent call.
            if(player && player.GetComponent<CriaTiros>().delay > 0.1f) {

                tempo_impacto = player.GetComponent<CriaTiros>().delay;


            } else {

                tempo_impacto = 0.1f;
            }


				// The sound plays only when sounds are enabled in the save data and a player still
				// exists.
				if(SaveLoadData.instance.sounds == true && player) {

                     StartCoroutine(TocaImpacto(tempo_impacto));
					}

            }

            /// <summary>
            /// Plays this asteroid's own AudioSource at once and then waits the given time before
            /// the coroutine ends.
            /// </summary>
            IEnumerator TocaImpacto(float time) {

            GetComponent<AudioSource>().Play();


            yield return new WaitForSeconds(time);

            }

            /// <summary>
            /// Leaving a trigger clears the shared impact flag on AudioManager.
            /// </summary>
            void OnTriggerExit2D(Collider2D coll){

			AudioManager.instance.tocaimpacto = false;
            }


        /// <summary>
        /// Runs on every removal, including going off screen and hitting the player. The flag is
        /// always cleared, but kills and coins are added only for player-shot asteroids.
        /// </summary>
        public void OnDestroy() {


			AudioManager.instance.tocaimpacto = false;


            if(destruido_by_player == true) {

             levelmanager.GetComponent<LevelManager>().abatidos_modo_livre += 1;
			 // Coins credited per kill come from LevelManager's moedas_enemy_abatido, not from the
			 // asteroid's size.
			 levelmanager.GetComponent<LevelManager>().moedas_modo_livre += levelmanager.GetComponent<LevelManager>().moedas_enemy_abatido;

            }


        }
}
