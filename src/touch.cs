/*
 * Each frame in the Osmos or Desvia scene, one touch or a held left mouse button gives the osmos
 * cell an impulse from the pressed world point toward the cell, pushing it away from the tap. No
 * force is applied while the camera's PinchZoom_Pan reports in_zoom.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class touch : MonoBehaviour 
{
	public GameObject particulas;
	public GameObject seguindo;
	public float x_touch, y_touch;
	public GameObject osmos;
	public GameObject Ref;
	public GameObject spaceship;
	public Camera camera1;
	public string scene_name;
	bool canto;
	float fator_ejeta;
	int direcao;
	float forca;
	public Vector3 zAxis = new Vector3(0, 0, 1);
	public VirtualJoystick VirtualJoystick;
	[SerializeField] private Vector2 slopeDirection = -Vector2.up;
	private float maxSpeed = 10f;

	void Update () 
	{
		if (VirtualJoystick.InputVector != Vector3.zero)
		{
			
		}
		if ((scene_name == "Osmos" && osmos != null) || scene_name == "Desvia") 
		{
			if ((Input.touchCount == 1) || Input.GetMouseButton (0)) 
			{
				// The screen point goes through Camera.main and is flattened to z 0 so that the
				// force stays in the 2D plane.
				Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				p.z = 0f;

				if (!camera1.GetComponent<PinchZoom_Pan> ().in_zoom) 
				{
					// The impulse grows with distance. A tap 4 units left of the cell pushes it
					// right with impulse 2.
					osmos.GetComponent<Rigidbody2D> ().AddForce ((osmos.transform.position - p) * 0.5f, ForceMode2D.Impulse);
				}
				if (osmos.transform.localScale.x > 0.01f) 
				{
				}
			}
		}
		if (scene_name == "SpaceShip" && spaceship != null) 
		{
			if (VirtualJoystick.InputVector != Vector3.zero)
			{
				
			}
		}
	}
}
