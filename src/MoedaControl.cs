/*
 * Runs a pickup coin that removes itself after eight seconds unless the player touches it first.
 * On touch it reads the level from SaveLoadData on the SaveLoad object and picks a coin value. It
 * then shows a floating "+n" text on the canvas-tagged object, adds the value to the saved coin
 * count, and plays its sound if sounds are on. Finally it destroys itself shortly afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class MoedaControl : MonoBehaviour
{
    GameObject saveload;
    public GameObject pontos;

    Canvas EscCan;
    public TextMeshProUGUI texto;
    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 8);
        // An object named SaveLoad with a SaveLoadData component must exist, because every pickup
        // reads from it.
        saveload = GameObject.Find("SaveLoad");
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Player")
        {

            int coins = 1;
            // Each later check overwrites the earlier value, so levels 1 to 10 give 1, 11 to 20
            // give 2, level 25 gives 3, and any level above 40 gives 5.
            if (saveload.GetComponent<SaveLoadData>().level > 10)
            {
                coins = 2;
            }
            if (saveload.GetComponent<SaveLoadData>().level > 20)
            {
                coins = 3;
            }
            if (saveload.GetComponent<SaveLoadData>().level > 30)
            {
                coins = 4;
            }
            if (saveload.GetComponent<SaveLoadData>().level > 40)
            {
                coins = 5;
            }

            GameObject go = GameObject.FindGameObjectWithTag("canvas");
            if (go != null)
            {
                EscCan = go.GetComponent<Canvas>();
                if (EscCan == null)
                {
                    Debug.Log("Could not locate Canvas component on " + go.name);
                }
                else
                {
                    TextMeshProUGUI pont = Instantiate(texto) as TextMeshProUGUI;
                    pont.transform.SetParent(EscCan.transform);
                    // Converts the coin's world position to screen pixels so the text appears
                    // where the coin was on screen.
                    pont.transform.position = new Vector2(Camera.main.WorldToScreenPoint(this.transform.position).x, Camera.main.WorldToScreenPoint(this.transform.position).y);
                    // The copy is drawn 2.5 times the prefab's scale.
                    pont.rectTransform.localScale = texto.rectTransform.localScale * 2.5f;
                    pont.text = "+" + coins;

                }
            }
            else
            {

            }

            saveload.GetComponent<SaveLoadData>().coins += coins;
            if (saveload.GetComponent<SaveLoadData>().sounds)
                GetComponent<AudioSource>().Play();
            // The short delay keeps the object, and with it its AudioSource, alive for 0.3 seconds
            // after the pickup.
            StartCoroutine(Destroi());

        }
    }
    IEnumerator Destroi()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(this.gameObject);
    }
}
