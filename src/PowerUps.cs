/*
 * A spawned power-up lives 10 seconds and blinks red and white in its last third, then explodes.
 * If the Player touches it first, its effect is applied to the player's Spaceship component,
 * chosen by the instance's name. Then an explosion is spawned at the player and the pickup is
 * destroyed. Timed pickups set their flag on Spaceship when the effect is not active; otherwise
 * they write the current time into its timer field. Stock pickups add one charge up to the
 * Spaceship's cap.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUps : MonoBehaviour 
{
	public GameObject explosion;
	//tempo de vida do powerup
	private float live_time = 10f;
	private GameObject player;
	private GameObject[] enemys, asteroides, misseis;
	private Camera cam;
	private GameObject armoryManager;
	private GameObject saveload;
	public GameObject MagnetObject;
	private Canvas EscCan;
	///////////
	///efeito fim de vida
	///
	public Text texto;
	private float start_time, time_count;

	//blinking
	private string powerupname;
	private float spriteBlinkingTimer;
	private float spriteBlinkingMiniDuration = 0.1f;
	private float spriteBlinkingTotalTimer;
	private float spriteBlinkingTotalDuration = 1f;
	private bool startBlinking;

	// Use this for initialization
	void Start () 
	{
		cam = Camera.main;
		// The pickup's age is measured from this moment.
		start_time = Time.time;
		player = GameObject.FindGameObjectWithTag ("Player");
		armoryManager = GameObject.Find ("ArmoryManager");
		saveload = GameObject.Find ("SaveLoad");
		// The name is captured once. The switch below only matches names with the "(Clone)" suffix
		// that Instantiate gives copies. Any other name applies no effect, but the pickup is still
		// destroyed.
		powerupname = gameObject.name;
	}

	void LateUpdate () {}
	void FixedUpdate () {}
	// Update is called once per frame
	void Update () 
	{
		if(startBlinking == true)
		{
			SpriteBlinkingEffect();
		}
		//////////////////
		//efeito do tempo de vida do powerup
		time_count = Time.time - start_time;
		//se estiver a menos de um tercio de vida, efeito
		if(time_count > (live_time - (live_time*0.33f)))
		{
			// This flag is set again every frame past the threshold, so when a one-second blink
			// cycle ends the next one starts at once, and blinking goes on until destruction.
			startBlinking = true;
		}
		if (time_count>live_time)
		{
			// The explosion is placed at z 0 so it sits in the play plane.
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f),Quaternion.identity);
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// The sprite's color toggles every 0.1 seconds: white becomes red, and any other color becomes
	/// white. After 1 second in total, the timer resets and the renderer is re-enabled.
	/// </summary>
	void SpriteBlinkingEffect()
	{
		spriteBlinkingTotalTimer += Time.deltaTime;
		//quando acaba o efeito, coloca na cor normal
		if(spriteBlinkingTotalTimer >= spriteBlinkingTotalDuration)
		{
			startBlinking = false;
			spriteBlinkingTotalTimer = 0.0f;
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			return;                                    
		}

		spriteBlinkingTimer += Time.deltaTime;
		if(spriteBlinkingTimer >= spriteBlinkingMiniDuration)
		{
			spriteBlinkingTimer = 0.0f;
			if (this.gameObject.GetComponent<SpriteRenderer>().color == Color.white)
			{
				this.gameObject.GetComponent<SpriteRenderer> ().color = Color.red;
			}
			else 
			{
				this.gameObject.GetComponent<SpriteRenderer> ().color = Color.white;
			}
		}
	}

	//ao coleter, dispara a onda de destruicao
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") 
		{
			
			//identifica o powerup coletado e desativa no menu
			switch (powerupname) 
			{
			// Each pickup adds one charge and clamps the count to max_qtd_biohazzard, so extra
			// pickups at the cap are lost.
			case "powerup_biohazzard(Clone)":
				player.GetComponent<Spaceship>().qtd_biohazzard++;
				if (player.GetComponent<Spaceship> ().qtd_biohazzard > player.GetComponent<Spaceship> ().max_qtd_biohazzard) 
				{
					player.GetComponent<Spaceship> ().qtd_biohazzard = player.GetComponent<Spaceship> ().max_qtd_biohazzard;
				}
				break;
			case "powerup_destroi_tudo(Clone)":
				player.GetComponent<Spaceship>().qtd_destroitudo++;
				if (player.GetComponent<Spaceship> ().qtd_destroitudo > player.GetComponent<Spaceship> ().max_qtd_destroitudo) 
				{
					player.GetComponent<Spaceship> ().qtd_destroitudo = player.GetComponent<Spaceship> ().max_qtd_destroitudo;
				}
				break;
			case "powerup_escudo(Clone)":
				AudioManager.instance.PlayEfeitos (10);
				// Only the first pickup sets escudo. While the shield is active, the pickup stamps
				// time_escudo with the current time instead.
				if (player.GetComponent<Spaceship> ().escudo_ativado == false) 
				{
					player.GetComponent<Spaceship> ().escudo = true;
				}
				else 
				{
					player.GetComponent<Spaceship> ().time_escudo = Time.time;
				}
				break;
			case "powerup_extra_health(Clone)":
				break;
			case "powerup_extra_speed(Clone)":
				if (player.GetComponent<Spaceship> ().extraspeed_ativado == false) 
				{
					player.GetComponent<Spaceship> ().extra_speed = true;
					// maxSpeed is doubled only when extra speed is not already active, so repeated
					// pickups don't compound it.
					player.GetComponent<Spaceship> ().maxSpeed *= 2;
				} 
				else 
				{
					player.GetComponent<Spaceship> ().time_extraspeed = Time.time;
				}
				break;
			case "powerup_magnet(Clone)":
				if (player.GetComponent<Spaceship> ().magnet_ativado == false) 
				{
					player.GetComponent<Spaceship> ().magnet = true;
					// The magnet object is spawned at the pickup's position, not the player's.
					Instantiate (MagnetObject, new Vector3 (transform.position.x, transform.position.y, 0f), Quaternion.identity);
				} else {
					player.GetComponent<Spaceship> ().time_magnet = Time.time;
				}
				break;
			case "powerup_gun_power(Clone)":
				AudioManager.instance.PlayEfeitos (12);
				Debug.Log ("Coletou GunPower");
				if (player.GetComponent<Spaceship> ().gunpower_ativado == false) 
				{
					Debug.Log ("Ativou Gunpower");
					player.GetComponent<Spaceship> ().gunpower = true;
				}
				else 
				{
					player.GetComponent<Spaceship> ().time_gunpower = Time.time;
				}
				break;
			case "powerup_freeze(Clone)":
				AudioManager.instance.PlayEfeitos (11);
				// Freeze charges rise by one and are clamped to max_qtd_freeze, after the effect
				// sound plays.
				player.GetComponent<Spaceship>().qtd_freeze++;
				if (player.GetComponent<Spaceship> ().qtd_freeze > player.GetComponent<Spaceship> ().max_qtd_freeze) 
				{
					player.GetComponent<Spaceship> ().qtd_freeze = player.GetComponent<Spaceship> ().max_qtd_freeze;
				}
				break;
			default:
				break;
			}
			//cria explosao e destroi
			Instantiate (explosion, coll.transform.position,Quaternion.identity);
			Destroy (this.gameObject);
		}
	}
}
