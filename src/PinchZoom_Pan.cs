/*
 * Each frame, the camera's orthographic size eases toward a target that depends on the width of
 * the Player-tagged object. While that width exceeds its starting width, the target is the current
 * size scaled by the growth ratio. Otherwise the target is the starting size. A new size is
 * applied only when it is not below the starting size, so the camera never zooms in past where it
 * began. The public in_zoom flag is read by touch to decide whether a tap pushes the cell.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PinchZoom_Pan : MonoBehaviour {
    public Camera camera1;
	private float max_posx, max_posy, x_corrigido, y_corrigido;
	private GameObject seguindo;

	//variaveis do zoom
	private float pos_x, pos_y, pos_max;
	private Vector3 pos_zoom;
	private float camera_inicial, camera_atual;
	private float perspectiveZoomSpeed = 0.005f;
	private float orthoZoomSpeed = 0.0001f;        // The rate of change of the orthographic size in orthographic mode.
	private float offset;
	private Vector3 offset1, rotate_center, camera_center;
	private Vector3 offset_afastamento;
	public UnityStandardAssets.CrossPlatformInput.Joystick joystick; // A reference to the joystick in the scene
	public JoyControl joyC;
	private Vector3 zoom_final;
	private Vector3 distancia_obj_zoom;
	private float pos_final;
	private bool atingiu, user_zoom;
	private bool on_trigger;
	private float startTime, journeyLength, novo, newXPosition, newYPosition;
	public bool in_zoom;
	private float size_seguindo_inicial;
	private float relacao_camera_seguindo;
	private float x;
	private float y;
	private float speed_pan = 0.1f;
	private float speed = 0.2f;
	private float smoothTime = 0.3f;
	private Vector3 velocity = new Vector3 (1f, 1f, 0f);
	private float max_cam_size = 20f;
	void Awake () {
	}

	void Start () 
	{
		camera_center = new Vector3 (0, 0, -10);
		rotate_center = new Vector3 (0, 0, -10);
		offset_afastamento = new Vector3 (0, 0, -10);
		// A Player-tagged object with a Renderer must exist at Start. Its starting width and the
		// camera's starting size fix the baseline ratio that limits zooming out.
		seguindo = GameObject.FindGameObjectWithTag ("Player");
		camera_inicial = camera1.orthographicSize;
		novo = camera1.orthographicSize;
		size_seguindo_inicial = seguindo.GetComponent<Renderer> ().bounds.size.x;
		// Example: starting size 5 with a player width of 1 gives a ratio of 5.
		relacao_camera_seguindo = camera_inicial / size_seguindo_inicial;
		joyC = FindObjectOfType<JoyControl> ();
	}
		
	void LateUpdate ()
	{
		
	}

	void Update () 
	{
		if (joyC) 
		{
			// Joystick axes are read only when a JoyControl was found at Start.
			x = joyC.Hori ();
			y = joyC.Verti ();
		}
		camera_atual = camera1.orthographicSize;
		//utilizado para efeito de camera
		pos_x = Mathf.Abs (distancia_obj_zoom.x);
		pos_y = Mathf.Abs (distancia_obj_zoom.y);
		if (on_trigger) {
			if (!atingiu) {
				pos_max = Mathf.Sqrt (Mathf.Pow (pos_x, 2) + Mathf.Pow (pos_y, 2));
				// The lerp factor Time.deltaTime * 0.1 closes about 0.16% of the gap per frame at
				// 60 fps, so the zoom drifts slowly.
				novo = Mathf.Lerp (camera1.orthographicSize, pos_max, Time.deltaTime * 0.1f);
			} else {
				pos_max = camera_inicial;
				novo = Mathf.Lerp (camera1.orthographicSize, pos_max, Time.deltaTime * 0.1f);
			}
		} else {
			if (seguindo) {
				if (seguindo.GetComponent<Renderer> ().bounds.size.x > size_seguindo_inicial) 
				{
					// Example: the width grows from 1 to 2 at size 5. The ratio 5/2 = 2.5 is at
					// most 5, so the target is 10, and each frame moves 0.0016 of the gap, to
					// about 5.008. Growth stops once size/width passes the baseline ratio of 5.
					if ((camera1.orthographicSize / seguindo.GetComponent<Renderer> ().bounds.size.x) <= relacao_camera_seguindo) {
						novo = Mathf.Lerp (camera1.orthographicSize, camera1.orthographicSize*(seguindo.GetComponent<Renderer> ().bounds.size.x / size_seguindo_inicial), Time.deltaTime * 0.1f);
					}
				} else {
					novo = Mathf.Lerp (camera1.orthographicSize, camera_inicial, Time.deltaTime * 0.1f);
				}
			} else {
				novo = Mathf.Lerp (camera1.orthographicSize, camera_inicial, Time.deltaTime * 0.1f);
			}
		}
		if (novo >= camera_inicial && !user_zoom) {
			camera1.orthographicSize = novo;
		}
		// Once the size is within 2 of pos_max, atingiu is set, and from then on the trigger
		// branch aims back at camera_inicial.
		if (camera1.orthographicSize >= pos_max - 2 && !atingiu && !user_zoom) {
			atingiu = true;
		}
		if (seguindo) 
		{
			in_zoom = false;
		}
	}

	/// <summary>
	/// The camera's pan range shrinks as it zooms out: max_posx = 7.2 − 1.8·size, clamped to 0–5.4,
	/// and max_posy = 4 − size, clamped to 0–3. At size 2 these give 3.6 and 2. The test reads this
	/// object's position, while the correction moves camera1 and sets its z to −6.
	/// </summary>
	void Ajusta_limites()
	{
		//corrige limite de posicao da camera
		if (seguindo != null) 
		{
			max_posx = camera1.orthographicSize * (-1.8f) + 7.2f;
		}
		max_posy = camera1.orthographicSize * (-1f) + 4f;
		if (max_posx < 0) {
			max_posx = 0;
		}
		if (max_posx > 5.4f) {
			max_posx = 5.4f;
		}
		if (max_posy < 0) {
			max_posy = 0;
		}
		if (max_posy > 3f) {
			max_posy = 3;
		}
		if (Mathf.Abs (transform.position.x) > max_posx) {
			if (transform.position.x > 0) {
				x_corrigido = max_posx;
				camera1.transform.position = new Vector3 (x_corrigido, camera1.transform.position.y, -6);
			} else {
				x_corrigido = -max_posx;
				camera1.transform.position = new Vector3 (x_corrigido, camera1.transform.position.y, -6);
			}
		}
		if (Mathf.Abs (transform.position.y) > max_posy) {
			if (transform.position.y > 0) {
				y_corrigido = max_posy;
				camera1.transform.position = new Vector3 (camera1.transform.position.x, y_corrigido, -6);
			} else {
				y_corrigido = -max_posy;
				camera1.transform.position = new Vector3 (camera1.transform.position.x, y_corrigido, -6);
			}
		}
	}
}
