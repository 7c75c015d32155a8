/*
 * Drives one hostile ship: it finds the player and the manager objects once at start, then on each
 * unpaused frame it steers, pushes or flies the ship according to the Enemy_type string, and fires
 * at the player when its cooldown has passed and the ship is inside the visible area. Contact with
 * an unshielded player subtracts dano from health and, at zero or below, spawns an explosion and
 * destroys the ship. On destruction, when destruido_by_player is set, the level manager's kill
 * count and coin total grow.
 */
using UnityEngine;

public class EnemyControl : MonoBehaviour {



	private GameObject laser_enemy;
	public GameObject laser_enemy1;
	public GameObject laser_enemy2;
	public GameObject laser_enemy3;
	public GameObject laser_enemy4;
	public GameObject laser_enemy5;

	public string Enemy_type;

	public float OnScreenOutRate=5f;
	public GameObject explosion;
	private Transform target;
	private GameObject player;
	private GameObject[] enemys;
	private GameObject generalmanager;
	private GameObject ArmoryManager;
	private GameObject saveload;
	private GameObject levelmanager;
	[SerializeField]
	public float healthAmount, healthStart;

	public int level_enemy;

	public bool freeze;

	public bool destruido_by_player;

	private float distance_others=1;

	private Vector3 direcao, alvo_aleatorio;

	public float fireRate;
	private float nextFire;

	private float nextOut;

	private float speed;

	private float distance_target;
	private float more_close;

	private float distance;

	private float speed1, rotateSpeed=200f;
	public float dano;

	public bool on_blackhole_field;

	private int fire_rate_low, fire_rate_high;

	private float height, width;

	private float shotSpeed;
	public bool entrou_tela;
	public bool atual;




	// Use this for initialization
	void Start () {

		// Enemy4 aims at the player's position minus this offset of up to 10 units on each axis,
		// so each ship heads for a different spot near the player.
		alvo_aleatorio = new Vector2(Random.Range(-10f,10f),Random.Range(-10f,10f));
		generalmanager = GameObject.Find ("GeneralManager");
		ArmoryManager = GameObject.Find ("ArmoryManager");
		saveload = GameObject.Find ("SaveLoad"); 
		levelmanager = GameObject.Find ("LevelManager");
		destruido_by_player = false;
		healthStart = 3f;

		dano=100;

		// The first shot can come no sooner than fireRate seconds after spawn.
		nextFire = Time.time + fireRate;
		nextOut = Time.time + OnScreenOutRate;


		target = GameObject.FindGameObjectWithTag ("Player").transform;

		player = GameObject.FindGameObjectWithTag ("Player");

		// Stand-off radius: Enemy1 and Enemy3 are pushed only while farther than this, and Enemy2
		// is pushed away when closer.
		distance_target = Random.Range (5f, 10f);
		healthAmount = healthStart;

		// With int bounds Random.Range excludes the upper bound, so only cases 0 to 4 occur.
		switch(Random.Range(0,5)){
		case 0:
			laser_enemy = laser_enemy1;
			break;
		case 1:
			laser_enemy = laser_enemy2;
			break;
		case 2:
			laser_enemy = laser_enemy3;
			break;
		case 3:
			laser_enemy = laser_enemy4;
			break;
		case 4:
			laser_enemy = laser_enemy5;
			break;		
		default:
			laser_enemy = laser_enemy1;
			break;
		}
			



	}

	// Update is called once per frame
	void Update () {
		
		if (healthAmount < 0) {
		}

		Vector3 screenPosition=Camera.main.WorldToViewportPoint(transform.position);

		// Viewport coordinates run from 0 to 1 across the camera view, so the ship counts as on
		// screen only once it is 5% inside each edge; entrou_tela stays true from then on, and
		// once the ship is 5% past any edge it is destroyed.
		if(screenPosition.x >= 0.05f && screenPosition.x <= 0.95f && screenPosition.y >= 0.05f && screenPosition.y <= 0.95f){
			entrou_tela=true;
			atual = true;
		}
		if(screenPosition.x < -0.05f || screenPosition.x > 1.05f || screenPosition.y < -0.05f || screenPosition.y > 1.05f ){
			atual = false;
		}
		if (entrou_tela && atual == false) {
			Destroy (this.gameObject);
		}

		// Steering and firing run only while GeneralManager reports no pause, but the on-screen
		// check above runs every frame.
		if (generalmanager.GetComponent<GeneralManager> ().GetPauseState () == false) {

			height = 2f * Camera.main.orthographicSize;
			width = height * Camera.main.aspect;



			//Rotação
			if (target) {
				if (Enemy_type == "Enemy1" || Enemy_type == "Enemy2" || Enemy_type == "Enemy3" ) {
					CheckIfTimeToFire ();
					Vector2 direction = (Vector2)target.position - GetComponent<Rigidbody2D> ().position;
					direction.Normalize ();
					// The z of this cross product changes sign with the side the target lies on
					// and falls to zero when the nose points at it, so negating and scaling it
					// turns the body toward the target.
					float rotateAmount = Vector3.Cross (direction, transform.up).z;
					GetComponent<Rigidbody2D> ().angularVelocity = -rotateAmount * 2000;
					float distancea = Vector2.Distance ((Vector2)target.position, (Vector2)transform.position);
					speed = distancea / 30;
				}
			}

			if (target && Enemy_type == "Enemy1") {

				distance = Vector2.Distance ((Vector2)transform.position, (Vector2)target.position);


				if (Vector2.Distance ((Vector2)transform.position, (Vector2)target.position) > distance_target) {
				
					Vector3 direcao_alvo = (target.position - transform.position);
					// The push grows with distance: at 8 units with a factor of 15 it is 120 times
					// deltaTime for that frame.
					GetComponent<Rigidbody2D> ().AddForceAtPosition ((direcao_alvo.normalized) * distance*(Random.Range (10f, 20f)) * Time.deltaTime, target.position);
				}

		
			}
			if (target && Enemy_type == "Enemy2") {
				distance = Vector2.Distance ((Vector2)transform.position, (Vector2)target.position);



				if (distance > distance_target) {
					Vector3 direcao_alvo = (target.position - transform.position);
					GetComponent<Rigidbody2D> ().AddForce ((direcao_alvo.normalized) * distance * (Random.Range (20f, 50f)) * Time.deltaTime);
				} else {
					Vector3 direcao_alvo = (target.position - transform.position);
					// Inside the radius the push reverses and grows as the gap shrinks: at 4 units
					// it is 10000 times deltaTime and at 2 units 20000, which keeps Enemy2
					// hovering near distance_target.
					GetComponent<Rigidbody2D> ().AddForce ((-direcao_alvo.normalized)* (40000/distance) * Time.deltaTime);
				}



			}
			if (target && Enemy_type == "Enemy3") {
				distance = Vector2.Distance ((Vector2)transform.position, (Vector2)target.position);


														

				if (Vector2.Distance ((Vector2)transform.position, (Vector2)target.position) > distance_target) {
					Vector3 direcao_alvo = (target.position - transform.position);
					GetComponent<Rigidbody2D> ().AddForceAtPosition ((direcao_alvo.normalized) * distance*(Random.Range (50f, 100f)) * Time.deltaTime, target.position);
				}

			}


					//Rotação

					if (target && Enemy_type == "Enemy4" && target.GetComponent<Spaceship> ().magnet_ativado == false && on_blackhole_field == false) {
						// Enemy4 acts only while the player's magnet is off and it is outside a
						// black hole field; otherwise its motion is left to the physics.
						CheckIfTimeToFire ();

						// A new speed between 7 and 15 is drawn every frame.
						speed1 = Random.Range (7f, 15f);


						Vector2 direction = (Vector2)player.transform.position - (Vector2)alvo_aleatorio - transform.GetComponent<Rigidbody2D> ().position;
						direction.Normalize ();
						float rotateAmount = Vector3.Cross (direction, transform.up).z;
						transform.GetComponent<Rigidbody2D> ().angularVelocity = -rotateAmount * rotateSpeed;
						// The velocity is set directly along the nose, so Enemy4 flies forward
						// while the angular velocity turns it.
						transform.GetComponent<Rigidbody2D> ().velocity = transform.up * speed1;

					}


				}


		
	
	}




	void CheckIfTimeToFire(){

		// nextFire is reset only when a shot is actually made, so a ship that is off screen when
		// its cooldown ends fires as soon as it comes back inside the margin.
		if (Time.time > nextFire && !freeze) {

			Vector3 screenPosition=Camera.main.WorldToViewportPoint(transform.position);

			if(screenPosition.x >= 0.05f && screenPosition.x <= 0.95f && screenPosition.y >= 0.05f && screenPosition.y <= 0.95f){

			GameObject clone = Instantiate (laser_enemy, transform.position, Quaternion.identity);

				nextFire = Time.time + fireRate;

				Vector3 diff = target.position - transform.position;
				// Atan2 gives the angle from the +x axis, so rotating about z points the bullet's
				// x axis at the player.
				float angle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
				clone.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
				// A ship moving at 10 units per second fires a bullet at 12.
				clone.GetComponent<Bullet>().moveSpeed =gameObject.GetComponent<Rigidbody2D>().velocity.magnitude*1.2f;
				clone.GetComponent<Bullet> ().dano = dano;
			}



		}

	}

	void OnCollisionEnter2D(Collision2D coll)
	{

		RaycastHit hit;

		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			


		}

		if (coll.gameObject.tag == "Player" && coll.gameObject.GetComponent<Spaceship>().escudo_ativado == false) {
			// Start sets dano to 100 and healthStart to 3, so one unshielded contact takes health
			// to -97 and destroys the ship.
			healthAmount = healthAmount - dano;
			if (healthAmount <= 0) {
				
				// The explosion goes to the transform the 3D raycast hit, if it hit one, and
				// otherwise to this ship's position.
				Instantiate (explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
				Destroy (this.gameObject);

			}
		}


	}

	/// <summary>
	/// This also runs when the ship is destroyed for leaving the screen. This class only clears
	/// destruido_by_player, so the reward is paid only if something else sets it.
	/// </summary>
	public void OnDestroy(){

		if (destruido_by_player == true) {
			levelmanager.GetComponent<LevelManager> ().abatidos_modo_livre++;
			levelmanager.GetComponent<LevelManager> ().moedas_modo_livre = levelmanager.GetComponent<LevelManager> ().moedas_modo_livre + levelmanager.GetComponent<LevelManager> ().moedas_enemy_abatido;

		}

	}

}
