/*
 * Shows an asteroid's remaining health as mesh text on the "Enemys" sorting layer, reading it
 * every frame from the Asteroide component on this object or a parent.
 */
using UnityEngine;

public class LayerControlText : MonoBehaviour
{
    public int orderinlayer;

    void Start()
    {
        gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Enemys";
        gameObject.GetComponent<MeshRenderer>().sortingOrder = 0;
    }


    // Update is called once per frame
    void Update ()
	{
		// Below 1000 the value is rounded to a whole number. From 1000 up it is shown in thousands
		// with one decimal and a K, so 2500 appears as 2.5K.
		if (GetComponentInParent<Asteroide>().healthAmount < 1000)
		{
			GetComponent<TextMesh>().text = Mathf.RoundToInt(GetComponentInParent<Asteroide>().healthAmount).ToString();
		}
		else
		{
			GetComponent<TextMesh>().text = System.Math.Round(GetComponentInParent<Asteroide>().healthAmount / 1000, 1).ToString() + "K";
		}

	}
}
