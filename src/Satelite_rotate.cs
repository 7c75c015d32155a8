/*
 * The object moves on a circle around pai's starting position, with radius half pai's width times
 * fator_fastamento. For example, a width of 2 gives 1.2. sentido_giro swaps sine and cosine, which
 * reverses the direction. The centre is fixed at Start.
 */
using UnityEngine;

public class Satelite_rotate : MonoBehaviour 
{
	public float RotateSpeed = 1f;
	private float raio;
	public float fator_fastamento = 1.2f;
	public bool sentido_giro;
	public GameObject pai;

	private Vector2 centro;
	private float _angle;

	void Start()
	{
		centro = (Vector2)pai.transform.position;
		raio = (pai.gameObject.GetComponent<Renderer> ().bounds.size.x)/2*fator_fastamento;
	}

	void Update() 
	{
		_angle += RotateSpeed * Time.deltaTime;

		if (!sentido_giro) 
		{
			var offset = new Vector2 (Mathf.Cos (_angle), Mathf.Sin (_angle)) * raio;
			transform.position = centro + offset;
		} 
		else 
		{
			var offset = new Vector2 (Mathf.Sin (_angle), Mathf.Cos (_angle)) * raio;
			transform.position = centro + offset;
		}
	}
}
