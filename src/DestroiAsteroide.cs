/*
 * Counts asteroid hits on this object and stops the game at 100. Each hit by an object tagged
 * asteroide or alterado spawns an explosion and particles at every contact point and destroys the
 * other object. Update checks the count each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DestroiAsteroide : MonoBehaviour {

    public GameObject explosion;
    public GameObject particulas;
    public AdsManager ads;
    public int colisions;
    public Text placar;
    public Text GameOver;
    public bool os;
    public GameObject ad;

    void Awake()
    {
        // Looks up the AdsManager by object name at Awake, so that object must exist when this one
        // loads.
        ads = GameObject.Find("AdsManager").GetComponent<AdsManager>();
    }

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (colisions >= 100) {
            // Setting timeScale to 0 freezes physics and timed spawning. Resetting colisions to 0
            // keeps this block from running again every frame.
            Time.timeScale = 0;
            GameOver = GameObject.Find("GameOver").GetComponent<Text>();
            GameOver.text = "Game Over";
            GameOver.enabled = true;
            colisions = 0;
        }
    }

    void OnCollisionEnter2D(Collision2D coll){

        if(coll.gameObject.tag == "asteroide" || coll.gameObject.tag == "alterado")
        {
            foreach (ContactPoint2D contact in coll.contacts) {
                Vector2 position = contact.point;
                GameObject Clone = Instantiate(explosion, new Vector3(position.x, position.y, 0.0f), Quaternion.identity) as GameObject;
                Instantiate(particulas, new Vector3(position.x, position.y, 0), Quaternion.identity);
            }
            Destroy(coll.gameObject);
            colisions++;
        }
    }
}
