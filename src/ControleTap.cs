/*
 * Handles a click on this object. It spawns particles at the object, shows a "+100" text on the
 * canvas tagged "canvas", adds 100 to the score in ControleObjetos on the main camera, then
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControleTap : MonoBehaviour {
	public GameObject particulas;
	public GameObject Camera;
	private Canvas EscCan;
	public Text point_inst;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// OnMouseDown fires only when the click hits this object's collider.
	/// </summary>
	void OnMouseDown(){
		GameObject inst = Instantiate(particulas);
		inst.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
		
		GameObject canv = GameObject.FindGameObjectWithTag("canvas");
        if (canv != null)
        {
            //get a reference to the transform's Canvas
            EscCan = canv.GetComponent<Canvas>();
            if (EscCan == null)
            {
                Debug.Log("Could not locate Canvas component on " + canv.name);
            }
            else
            {
                Debug.Log("Achou canvas " +canv.name + EscCan.transform);
            }
        }
        else
        {
            Debug.Log("CAnvas null");
        }
		Text point = Instantiate(point_inst);
		point.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
		
		// If no canvas was found, the text is left unparented rather than aborting the tap.
		if (EscCan != null)
		{	//attach to the canvas
			point.transform.SetParent(EscCan.transform);
		}

		// The position and scale are set again after reparenting so the text stays over the tapped
		// object at the prefab's original scale.
		point.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
		point.rectTransform.localScale = point_inst.rectTransform.localScale;
		point.text = "+100";
		Camera = GameObject.FindGameObjectWithTag("MainCamera");
		Camera.GetComponent<ControleObjetos>().score += 100;
		// The object is destroyed last, after the score update, so each tap scores exactly once.
		Destroy(gameObject);
	}
}
