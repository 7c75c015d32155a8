/*
 * Drives the player ship each frame: touch or mouse input becomes a target point, and the ship
 * moves toward it at a fixed step while timed power-ups are tracked. Start looks up the
 * ArmoryManager, GeneralManager and SaveLoad objects by name, reads the collision damage, sets
 * speed and health from the ship type, then writes the rank from the conquered-planet count and
 * saves. Other code raises the public flags escudo, extra_speed, magnet and gunpower; Update turns
 * each one into an active state stamped with Time.time and ends it once its duration passes.
 * Contacts with enemy-tagged objects lower health unless the shield is on, and NearestEnemy
 * refreshes maisproximo every frame.
 */
using UnityEngine;
using TMPro;
using UnityStandardAssets.CrossPlatformInput;

public class Spaceship : MonoBehaviour {
 
	/// <summary>
	/// Current health; starts at healthStart and drops by dano on each unshielded enemy contact.
	/// </summary>
	public float healthAmount;
	public float healthStart;
	public GameObject explosion;
	private GameObject saveload;
	private GameObject armoryManager;
	private GameObject generalManager;
	private GameObject objetivo;
	public GameObject escudo_object;
	public string tipo;
	private Rigidbody2D rb;
	private Camera cam;
	private Joystick joystick;
	public JoyControl joyC;
	public float maxSpeed;
	private GameObject player;
	private bool libera_speed;
	private float x;
	private float y;
	private int level;
	/// <summary>
	/// Damage per enemy contact, read once in Start from ArmoryManager.
	/// </summary>
	private int dano;
	private float height;
	private float width;
	/// <summary>
	/// World point of the press being followed; offset is ship position minus the press point,
	/// taken when the press starts, so dragging moves the ship by the finger's displacement instead
	/// of snapping it under the finger: ship at (2,0), press at (0,0) gives offset (2,0), and
	/// dragging to (1,0) targets (3,0).
	/// </summary>
	private Vector3 mouse_pos;
	private Vector3 offset;
	private float step;
	private Vector3 checkmouse;
	public int max_qtd_biohazzard = 5;
	public int max_qtd_freeze = 5;
	public int max_qtd_destroitudo = 5;
	public int qtd_biohazzard = 0;
	public int qtd_freeze = 0;
	public int qtd_destroitudo = 0;
	public bool escudo = false;
	public bool extra_health = false;
	public bool extra_speed = false;
	public bool gunpower = false;
	public bool magnet = false;
	/// <summary>
	/// Each power-up uses a one-shot request flag, an _ativado flag and a start time; its duration
	/// field gives its length in seconds.
	/// </summary>
	public float time_extraspeed;
	private float extraspeed_duration;
	public bool extraspeed_ativado = false;
	public float time_escudo;
	private float escudo_duration;
	public bool escudo_ativado = false;
	public float time_gunpower;
	private float gunpower_duration;
	public bool gunpower_ativado = false;
	public float time_magnet;
	private float magnet_duration;
	public bool magnet_ativado = false;

    public int nave1_energy_level1;
    public int nave1_energy_level2;
    public int nave1_energy_level3;
    public int nave1_energy_level4;
    public int nave1_energy_level5;
    public int nave2_energy_level1;
    public int nave2_energy_level2;
    public int nave2_energy_level3;
    public int nave2_energy_level4;
    public int nave2_energy_level5;

    public int nave3_energy_level1;
    public int nave3_energy_level2;
    public int nave3_energy_level3;
    public int nave3_energy_level4;
    public int nave3_energy_level5;

    public int patente;
    /// <summary>
    /// Closest enemy, asteroide or missil found by NearestEnemy; left unchanged when nothing is
    /// close enough.
    /// </summary>
    public Transform maisproximo;
    private GameObject[] enemys;


	// Use this for initialization
	void Start () {
		// These objects must exist when Start runs, since armoryManager and saveload are used
		// directly below.
		armoryManager = GameObject.Find("ArmoryManager");
		generalManager = GameObject.Find("GeneralManager");
		saveload = GameObject.Find("SaveLoad");
        objetivo = GameObject.FindGameObjectWithTag("planeta");

        player = GameObject.FindGameObjectWithTag("Player");

		dano = armoryManager.GetComponent<ArmoryManager>().dano_colisao_nave;
		rb = GetComponent<Rigidbody2D> ();
		mouse_pos = new Vector3 (0, 0, 0);
		offset = new Vector3 (0, 0, 0);

		// The layer-pair setting is global to 2D physics, so it is reset here before the shield
		// logic in Update toggles the same pair.
		Physics2D.IgnoreLayerCollision(14, 18, false);

		// Sets maxSpeed from the ship type and resets health.
		VerificaSpaceship(tipo);

		cam = Camera.main;
		joyC = FindObjectOfType<JoyControl>();

//--PATENTE INICIAL
        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 0)
        {
            // Each block maps one conquered count to the same rank, so 3 planets give rank 3; a
            // count outside 0 to 10 leaves Patente as stored before the Save below.
            saveload.GetComponent<SaveLoadData>().Patente = 0;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 1)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 1;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 2)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 2;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 3)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 3;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 4)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 4;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 5)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 5;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 6)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 6;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 7)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 7;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 8)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 8;
        }
        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 9)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 9;
        }

        if (saveload.GetComponent<SaveLoadData>().Planetas_conquistados == 10)
        {
            saveload.GetComponent<SaveLoadData>().Patente = 10;
        }
//---

        saveload.GetComponent<SaveLoadData>().Save();

        // Shield, gun power, extra speed and magnet each last 10 seconds from activation.
        escudo_duration = 10f;
		gunpower_duration = 10f;
		extraspeed_duration = 10f;
		magnet_duration = 10f;
	}

	void LateUpdate ()
	{
		// Visible world size of the orthographic camera: size 5 on a 16:9 screen gives height 10
		// and width about 17.8.
		height = 2.0f * Camera.main.orthographicSize;
		width = height * Camera.main.aspect;
	}
	
	// Update is called once per frame
	void Update () {
        // Runs before the pause check, so the nearest target keeps updating while paused.
        NearestEnemy();   

		//Movimento por toque na tela ou click do cursor do mouse;
		if (!generalManager.GetComponent<GeneralManager>().GetPauseState ()) {

			if (joyC) {

				x = joyC.Hori ();
				y = joyC.Verti ();

			}

			bool press = false;

			// The ship moves at most 40 world units per second whatever the frame rate; at 60 fps
			// that is about 0.67 units per frame.
			step = 40 * Time.deltaTime;

			// Android follows only single-touch input.
			if (Application.platform == RuntimePlatform.Android) {
				if (Input.touchCount == 1) {
					for (int i = 0; i < Input.touchCount; i++) {
						Touch tempTouch = Input.GetTouch (i);

						// A new touch records the press point and the offset, so the drag is
						// relative.
						if (tempTouch.phase == TouchPhase.Began) {
							mouse_pos = Camera.main.ScreenToWorldPoint ((Vector3)tempTouch.position);

							offset = transform.position - mouse_pos;
						}
					}
						
          

					// Touches are also reported as mouse button 0; the target follows only while
					// the pointer is inside the 0..1 viewport range.
					if (Input.GetMouseButton (0)) {
						checkmouse = Camera.main.WorldToViewportPoint(Camera.main.ScreenToWorldPoint (Input.mousePosition));

						if (checkmouse.x >= 0 && checkmouse.x <= 1 && checkmouse.y >= 0 && checkmouse.y <= 1) {
							mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						}
					}
				} else if (Input.touchCount == 2) {
					mouse_pos = mouse_pos;
				}
			}


			// Desktop and editor: pressing sets the press point and offset, holding updates the
			// target.
			if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer) {

				if (Input.GetMouseButtonDown (0)) {
					mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

					offset = transform.position - mouse_pos;
				}

          


				if (Input.GetMouseButton (0)) {
					checkmouse = Camera.main.WorldToViewportPoint(Camera.main.ScreenToWorldPoint (Input.mousePosition));

					if (checkmouse.x >= 0 && checkmouse.x <= 1 && checkmouse.y >= 0 && checkmouse.y <= 1) {
						mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					}
				}
			}

			// When the ship is at or below y = -12, its target is too, and CriaTiros reports
			// shooting, y is held at -12 and only x follows.
			if (this.transform.position.y <= -12 && (mouse_pos.y + offset.y <= -12) && player.GetComponent<CriaTiros>().shooting)
			{
				this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (mouse_pos.x + offset.x, -12, 1), step);
			}
			else
			{
				// Otherwise the ship heads for the press point plus offset; z is always set to 1.
				this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (mouse_pos.x + offset.x, mouse_pos.y + offset.y, 1), step);
			}


			Vector3 forward = Quaternion.AngleAxis (transform.rotation.eulerAngles.z, Vector3.forward) * Vector3.right;

			if (rb.velocity.magnitude > maxSpeed) {
			}
		}

		// Consumes the shield request: stamps the start time, shows the shield object and turns
		// off collisions between layers 14 and 18 until it expires.
		if (escudo == true) {
			time_escudo = Time.time;
			escudo_ativado = true;
			escudo = false;
			escudo_object.gameObject.SetActive (true);
			Physics2D.IgnoreLayerCollision(14, 18, true);

		}
		if (extra_speed == true) {
			time_extraspeed = Time.time;
			extraspeed_ativado = true;
			extra_speed = false;
		}
		if (magnet == true) {
			time_magnet = Time.time;
			magnet_ativado = true;
			magnet = false;
		}
		if (gunpower == true) {
			time_gunpower = Time.time;
			gunpower_ativado = true;
			gunpower = false;
		}

		// Each expiry check compares Time.time with start plus duration, so a new request during
		// an active power-up restarts its timer.
		if ((extraspeed_ativado == true) && (Time.time > (time_extraspeed + extraspeed_duration))) {
			maxSpeed = maxSpeed * 0.5f;
			extraspeed_ativado = false;
		}

		if ((escudo_ativado == true) && (Time.time > (time_escudo + escudo_duration))) {
			escudo_object.gameObject.SetActive (false);
			// Restores the collisions turned off when the shield started.
			Physics2D.IgnoreLayerCollision(14, 18, false);
			escudo_ativado = false;
		}

		if ((gunpower_ativado == true) && (Time.time > (time_gunpower + gunpower_duration))) {
			gunpower_ativado = false;
		}

		if ((magnet_ativado == true) && (Time.time > (time_magnet + magnet_duration))) {
			// Expects a spawned object named MagnetObject(Clone) to exist; it is destroyed by name
			// when the magnet ends.
			Destroy (GameObject.Find ("MagnetObject(Clone)").gameObject);
			magnet_ativado = false;
		}
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		RaycastHit hit;

		// Logs a 3D raycast hit straight ahead of the ship; it does not affect damage.
		if (Physics.Raycast(transform.position, transform.forward, out hit)) {
			Debug.Log("Point of contact: " + this.gameObject.name + " - "
				+ hit.point + " - " + coll.gameObject.name);
		}

		// Only enemy-tagged objects deal damage, and none while the shield is on; each contact
		// subtracts dano once, so with healthStart 2 and dano 1 the second contact brings health
		// to 0.
		if (coll.gameObject.tag == "enemy" && escudo_ativado == false) {
			healthAmount -= dano;

			if (healthAmount <= 0) {
				// The explosion spawns at the other object's position; every further contact at or
				// below zero spawns another.
				Instantiate (explosion, coll.transform.position, Quaternion.identity);
			}
		}
	}
		
	/// <summary>
	/// Gives each ship family's three variants a top speed of 10, 12 or 15; an unknown type keeps
	/// the inspector value of maxSpeed. Health always resets to 2.
	/// </summary>
	void VerificaSpaceship(string spaceship){
		string level = string.Empty;

		if (spaceship == "spaceship1_1" || spaceship == "spaceship1_2" || spaceship == "spaceship1_3") {
			level = "LevelSpaceShip1";
			maxSpeed = 10;
		}
		if (spaceship == "spaceship2_1" || spaceship == "spaceship2_2" || spaceship == "spaceship2_3") {
			level = "LevelSpaceShip2";
			maxSpeed = 12;
		}
		if (spaceship == "spaceship3_1" || spaceship == "spaceship3_2" || spaceship == "spaceship3_3") {
			level = "LevelSpaceShip3";
			maxSpeed = 15;
		}

		healthStart = 2.0f;
		healthAmount = healthStart;
	}

    /// <summary>
    /// Scans the enemy, asteroide and missil tags in turn, carrying the best squared distance
    /// through all three scans, so the closest target overall wins. Squared distances avoid a
    /// square root; the start value 10000 means only targets within 100 units count.
    /// </summary>
    public void NearestEnemy()
    {
        float timeStart = Time.time;
        float temp = 0;
        float distance = 10000f;

        //Nearest enemy
        enemys = GameObject.FindGameObjectsWithTag("enemy");

        for (int i = 0; i < enemys.Length; i++)
        {
            temp = (enemys[i].transform.position - transform.position).sqrMagnitude;

            // Strict less-than keeps the first of two equally distant targets.
            if (temp < distance)
            {
                maisproximo = enemys[i].gameObject.transform;
                distance = temp;
                
            }
        }

        //Nearest asteroide
        enemys = GameObject.FindGameObjectsWithTag("asteroide");

        for (int i = 0; i < enemys.Length; i++)
        {
            temp = (enemys[i].transform.position - transform.position).sqrMagnitude;

            if (temp < distance)
            {
                maisproximo = enemys[i].gameObject.transform;
                distance = temp;
                
            }
        }

        //Nearest missil
        enemys = GameObject.FindGameObjectsWithTag("missil");

        for (int i = 0; i < enemys.Length; i++)
        {
            temp = (enemys[i].transform.position - transform.position).sqrMagnitude;

            if (temp < distance)
            {
                maisproximo = enemys[i].gameObject.transform;
                distance = temp;
            }
        }
    }
}
