/*
 * Scrolls a background quad's texture against the player's Rigidbody2D velocity for parallax and
 * keeps the quad sized to the camera. Start puts the mesh in the Fundos sorting layer at
 * orderinlayer; Update divides the velocity by divisor, so a larger divisor gives a slower layer.
 */
using UnityEngine;
using TMPro;

public class MoveQuad : MonoBehaviour {

	private float velx;
	private float vely;

	public Renderer rend;

	public bool repeat;
	public bool executa;

	public GameObject seguindo;
	private bool hor;
	private bool ver;

	public Vector3 localVel;
	private float height;
	private float width;

	/// <summary>
	/// Must be non-zero; a velocity of 10 with divisor 20 scrolls the texture 0.5 units per second.
	/// </summary>
	public float divisor; //Velocidade dos backgorund

	public Vector3 last_position;
	public int orderinlayer;

	public bool planeta;

	// Use this for initialization
	void Start () {

		seguindo = GameObject.FindGameObjectWithTag("Player");

		GetComponent<MeshRenderer> ().sortingLayerName = "Fundos";
		GetComponent<MeshRenderer> ().sortingOrder = orderinlayer;

	}

	// Update is called once per frame
	void Update () {

		if (seguindo) {
			localVel = new Vector3 (seguindo.GetComponent<Rigidbody2D> ().velocity.x, seguindo.GetComponent<Rigidbody2D> ().velocity.y, 0);
		}

		// Velocity is negated and scaled, then divisor times 0.001 is subtracted, so divisor 20
		// adds a vertical scroll of 0.02 units per second even when the player is still.
		velx = -localVel.x / divisor;
		vely = -localVel.y / divisor;

		//nave voa em direcao a parte de baixo da tela;
		vely -= divisor * 0.001f;

		if (seguindo != null && executa) {
			Vector2 offset = new Vector2 (velx * Time.deltaTime, vely * Time.deltaTime);

			rend.material.mainTextureOffset -= offset;

			// Without repeat, once the horizontal offset passes 1.5 it jumps back to -1 and y
			// resets to 0.
			if (rend.material.mainTextureOffset.x > 1.5f && repeat == false) {
				rend.material.mainTextureOffset = new Vector2 (-1, 0);
			}
		}

		height = 2.0f * Camera.main.orthographicSize;
		width = height * Camera.main.aspect;

		if (planeta == false) {
			// Scale follows the camera height each frame: 1.3 times the height tall and 1.8 times
			// that wide, so orthographic size 5 gives 23.4 by 13.
			transform.localScale = new Vector3 ((height) * 1.8f * 1.3f, (height) * 1.3f, 1);
		} else {
			transform.localScale = new Vector3 ((height) * 1.8f * 1.3f, (height) * 1.3f, 1);
		}
	}

	void LateUpdate(){
		if (seguindo) {
			last_position = seguindo.transform.position;
		}
	}

}
