/*
 * Spawns asteroid waves and power-ups at timed intervals, and holds the score that other scripts
 * add to. Start schedules CriaInimigo every 3 seconds and CriaPowerUp every 2 seconds, both first
 * running 1 second in, and measures the camera's visible area. Each wave places asteroids in a
 * band just outside that area, on a randomly chosen side. Every asteroid is paired with a target
 * indicator that tracks it relative to the player, and with a health bar linked to it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
/// <summary>
/// Controle objetos.
/// </summary>
public class ControleObjetos : MonoBehaviour {
   
    public GameObject asteroid;
    public GameObject asteroid_big;
    public GameObject targetIndicator;
    public GameObject HB;
    public GameObject power_up_destroi_tudo;

    public GameObject player;
    /// <summary>
    /// Public running score; ControleTap finds this component on the object tagged MainCamera and
    /// adds 100 per tapped object.
    /// </summary>
    public int score;

    /// <summary>
    /// Used as the exclusive upper bound of the integer Random.Range in CriaInimigo, so a value of
    /// 3 yields 1 or 2 asteroids per wave.
    /// </summary>
    private int max_enemys;
    private float posicaoleatoria;
    private float posx;
    private float posy;
    private float ultima;
    private int quantidade;
    private int tipo_asteroide ;
    private int pos_asteroide ;
    private GameObject[] asteroides;
    private float altura_min ;
    private float altura_max ;
    private float altura_min_bottom ;
    private float altura_max_bottom;
    private float largura_min;
    private float largura_max ;
    public string scene_name;

    /// <summary>
    /// World-space size of the orthographic view, used to put spawns just past the screen edges.
    /// </summary>
    private float width;
    private float height;

    private float local_h;
    private float local_v;
    
    // Use this for initialization
    void Start () {
        // The one-second delay lets the rest of Start set the bounds, size and player reference
        // before either spawner first runs.
        InvokeRepeating("CriaInimigo",1f,3f);
        InvokeRepeating("CriaPowerUp", 1f, 2f);
        altura_min = -10f;
        altura_max = 10f;
        altura_min_bottom = -4.5f;
        altura_max_bottom = -6.5f;
        largura_min = -8f;
        largura_max = 8f;
        max_enemys = 3;

        // For example, orthographicSize 5 with a 16:9 aspect gives height 10 and width about 17.8,
        // so the screen edges sit 5 and 8.9 units from the camera centre.
        height = 2f * Camera.main.orthographicSize;
        width = height *Camera.main.aspect;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update () {
    }

    void CriaPowerUp()
    {
        if (scene_name == "SpaceShip")
        {
            // Places the power-up 2 units right of and 2 units above the player's current
            // position; spawning happens only when scene_name is exactly "SpaceShip".
            Instantiate(power_up_destroi_tudo, new Vector2(player.transform.position.x + 2, player.transform.position.y + 2), Quaternion.identity);
        }
    }

    void CriaInimigo()
    {
        asteroides = GameObject.FindGameObjectsWithTag("asteroide");
        // These rolls happen once per call, before the loop, so every asteroid in one wave gets
        // the same size branch and the same horizontal and vertical side.
        tipo_asteroide = Random.Range(0,100);
        pos_asteroide = Random.Range(0,100);

        local_h = Random.Range(0, 100);
        local_v = Random.Range(0, 100);

        // Integer Random.Range excludes its upper bound, so quantidade is between 1 and max_enemys
        // minus 1.
        quantidade = Random.Range( 1, max_enemys);

        for(int a = 0; a< quantidade; a++){
            if(local_h <= 50){
                // A roll of 50 or below picks a point in an 8-unit-wide strip beyond the left
                // screen edge; otherwise the strip lies beyond the right edge.
                posx = Random.Range (transform.position.x-width/2, transform.position.x - width/2 - largura_max);
            }
            else
            {
                posx = Random.Range (transform.position.x+width/2, transform.position.x + width/2 + largura_max);
            }

            if(local_v <= 50){
                // The same pattern vertically, using altura_max as a 10-unit strip below or above
                // the screen.
                posy = Random.Range (transform.position.y-height/2, transform.position.y - height/2 - altura_max);
            }
            else
            {
                posy = Random.Range (transform.position.y+height/2, transform.position.y + height/2+ altura_max);
            }

            // Rolls 0 through 60, 61 of the 100 values, spawn the regular asteroid; 61 through 99
            // spawn asteroid_big.
            if(tipo_asteroide <= 60)
            {
                if(pos_asteroide <= 50)
                {
                    GameObject enemy = Instantiate (asteroid, new Vector2 (posx, posy), Quaternion.identity);
                    GameObject target_enemy = Instantiate (targetIndicator, new Vector2 (posx, posy), Quaternion.identity);
                    // The indicator is shrunk to 0.4 scale and given both the new asteroid and the
                    // player, so it can point from one to the other.
                    target_enemy.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                    target_enemy.GetComponent<Targetindicator>().target = enemy.transform;
                    target_enemy.GetComponent<Targetindicator>().obj_centro = player;

                    GameObject bar = Instantiate (HB, new Vector2 (posx, posy), Quaternion.identity);
                    // The HealthBar component sits on the bar prefab's first child, and colado
                    // links it to the asteroid it belongs to.
                    bar.transform.GetChild(0).GetComponent<HealthBar>().colado = enemy.gameObject;
                }
                else
                {
                    GameObject enemy = Instantiate (asteroid, new Vector2 (posx, posy), Quaternion.identity);
                    GameObject target_enemy = Instantiate (targetIndicator, new Vector2 (posx, posy), Quaternion.identity);
                    target_enemy.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                    target_enemy.GetComponent<Targetindicator>().target = enemy.transform;
                    target_enemy.GetComponent<Targetindicator>().obj_centro = player;

                    GameObject bar = Instantiate (HB, new Vector2 (posx, posy), Quaternion.identity);
                    bar.transform.GetChild(0).GetComponent<HealthBar>().colado = enemy.gameObject;
                }
            }
            else
            {
                if(pos_asteroide <= 50)
                {
                    GameObject enemy = Instantiate (asteroid_big, new Vector2 (posx, posy), Quaternion.identity);
                    GameObject target_enemy = Instantiate (targetIndicator, new Vector2 (posx, posy), Quaternion.identity);
                    target_enemy.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                    target_enemy.GetComponent<Targetindicator>().target = enemy.transform;
                    target_enemy.GetComponent<Targetindicator>().obj_centro = player;

                    GameObject bar = Instantiate (HB, new Vector2 (posx, posy), Quaternion.identity);
                    bar.transform.GetChild(0).GetComponent<HealthBar>().colado = enemy.gameObject;
                }
                else
                {
                    GameObject enemy = Instantiate (asteroid_big, new Vector2 (posx, posy), Quaternion.identity);
                    GameObject target_enemy = Instantiate (targetIndicator, new Vector2 (posx, posy), Quaternion.identity);
                    target_enemy.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                    target_enemy.GetComponent<Targetindicator>().target = enemy.transform;
                    target_enemy.GetComponent<Targetindicator>().obj_centro = player;

                    GameObject bar = Instantiate (HB, new Vector2 (posx, posy), Quaternion.identity);
                    bar.transform.GetChild(0).GetComponent<HealthBar>().colado = enemy.gameObject;
                }
            }
        }
    }
}
