/*
 * Drives the three one-shot power-ups: freeze, destroy-all and biohazard. Each frame it reads the
 * player's Spaceship stock counts and uses them to dim or light the matching UI buttons. It then
 * checks the cross-platform buttons. A press with stock left and no lockout active runs the
 * effect, spends one charge, records Time.time and raises that power-up's flag. A later check
 * clears the flag after the power-up's duration. Start must have found the player and LevelManager
 * before Update runs, and destroy-all also needs the explosion and moeda prefabs assigned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using TMPro;

public class AtivaPowerUps : MonoBehaviour
{
    public GameObject explosion;
    private GameObject player;
    private GameObject[] enemys;
    private GameObject[] asteroides;
    private GameObject[] misseis;
    private GameObject levelmanager;
    private GameObject saveLoad;
    private GameObject armoryManager;
    public GameObject moeda;
    public Image btn_freeze;
    public Image btn_destroi_tudo;
    public Image btn_biohazzard;
    public TextMeshProUGUI txtFreeze;
    public TextMeshProUGUI txtDestroiTudo;
    public TextMeshProUGUI txtBioHazzard;
    /// <summary>
    /// Time.time at activation; freeze ends once Time.time passes this plus freeze_duration.
    /// </summary>
    private float time_freeze;
    private float freeze_duration;
    private bool freeze_ativado;
    private float time_destroitudo;
    /// <summary>
    /// Lockout after destroy-all; GetButton stays true while held, so holding the button fires
    /// again roughly every 0.5 seconds until the stock runs out.
    /// </summary>
    private float destroitudo_duration=0.5f;
    private bool destroitudo_ativado;
    /// <summary>
    /// Inset of the viewport test: 0 covers the whole visible area, 0.1 keeps only objects between
    /// 0.1 and 0.9 on both axes.
    /// </summary>
    private float destroitudo_atenuador;
    private float time_biohazzard;
    private float biohazzard_duration=0.5f;
    private bool biohazzard_ativado;
    /// <summary>
    /// Number of projectiles fired in one biohazard burst.
    /// </summary>
    private int biohazzard_qtde;
    public GameObject weapom;
    private float height, width;

    // Start is called before the first frame update
    void Start()
    {
        player=GameObject.FindGameObjectWithTag("Player");
        levelmanager=GameObject.Find("LevelManager");
        saveLoad=GameObject.Find("SaveLoad");
        armoryManager=GameObject.Find("ArmoryManager");

        freeze_duration=5;
        biohazzard_qtde=100;
        destroitudo_atenuador=0;
    }

    void LateUpdate()
    {
        // Visible world size of an orthographic camera; for example size 5 and aspect 16/9 give
        // height 10 and width about 17.78.
        height = 2f * Camera.main.orthographicSize;
		width = height * Camera.main.aspect;
    }

    void Update()
    {
        // The block is skipped entirely once the player object is gone, so no power-up can fire
        // after the ship is destroyed.
        if(player) {
            if(player.GetComponent<Spaceship>().qtd_freeze>0) {
                // An available power-up gets a fully opaque button and a visible count; an empty
                // one gets a 0.2-alpha button and hidden text.
                btn_freeze.color=new Color(1,1,1,1);
                txtFreeze.color=new Color(1,1,1,1);
                txtFreeze.text=player.GetComponent<Spaceship>().qtd_freeze.ToString();
            } else {
                btn_freeze.color=new Color(1,1,1,0.2f);
                txtFreeze.color=new Color(1,1,1,0);
            }
            if(player.GetComponent<Spaceship>().qtd_destroitudo>0) {
                btn_destroi_tudo.color=new Color(1,1,1,1);
                txtDestroiTudo.color=new Color(1,1,1,1);
                txtDestroiTudo.text=player.GetComponent<Spaceship>().qtd_destroitudo.ToString();
            } else {
                btn_destroi_tudo.color=new Color(1,1,1,0.2f);
                txtDestroiTudo.color=new Color(1,1,1,0);
            }
            if(player.GetComponent<Spaceship>().qtd_biohazzard>0) {
                btn_biohazzard.color=new Color(1,1,1,1);
                txtBioHazzard.color=new Color(1,1,1,1);
                txtBioHazzard.text=player.GetComponent<Spaceship>().qtd_biohazzard.ToString();
            } else {
                btn_biohazzard.color=new Color(1,1,1,0.2f);
                txtBioHazzard.color=new Color(1,1,1,0);
            }
            // FreezeAll locks position and rotation of every enemy, asteroid and missile present
            // at this moment; each enemy also gets EnemyControl.freeze raised.
            if(CrossPlatformInputManager.GetButton("Freeze") && player.GetComponent<Spaceship>().qtd_freeze>0 && !freeze_ativado) {
                Debug.Log("freeze pressed");
                enemys=GameObject.FindGameObjectsWithTag("enemy");
                for(int i = 0; i < enemys.Length; i++)
                {
                    Rigidbody2D rbenemy=enemys[i].GetComponent<Rigidbody2D>();
                    rbenemy.GetComponent<EnemyControl>().freeze=true;
                    rbenemy.constraints=RigidbodyConstraints2D.FreezeAll ;
                }
                asteroides=GameObject.FindGameObjectsWithTag("asteroide");
                for(int i = 0; i < asteroides.Length; i++)
                {
                    Rigidbody2D rbenemy=asteroides[i].GetComponent<Rigidbody2D>();
                    rbenemy.constraints=RigidbodyConstraints2D.FreezeAll ;
                }
                misseis=GameObject.FindGameObjectsWithTag("missil");
                for(int i = 0; i < misseis.Length; i++)
                {
                    Rigidbody2D rbenemy=misseis[i].GetComponent<Rigidbody2D>();
                    rbenemy.constraints=RigidbodyConstraints2D.FreezeAll ;
                }

                // The charge is spent and the timer started only after every object is locked.
                player.GetComponent<Spaceship>().qtd_freeze-=1;
                time_freeze=Time.time;
                freeze_ativado=true;
            }
            if(freeze_ativado==true) {
                // For example, activation at 10 s with duration 5 releases on the first frame
                // after 15 s.
                if(Time.time>time_freeze+freeze_duration) {
                    // Tags are queried again here, so anything spawned during the freeze is
                    // released too.
                    enemys=GameObject.FindGameObjectsWithTag("enemy");
                    asteroides=GameObject.FindGameObjectsWithTag("asteroide");
                    misseis=GameObject.FindGameObjectsWithTag("missil");
                    for(int i = 0; i < enemys.Length; i++)
                    {
                        Rigidbody2D rbenemy=enemys[i].GetComponent<Rigidbody2D>();
                        // Setting None clears every constraint, so a constraint an object had
                        // before the freeze is not restored.
                        rbenemy.constraints=RigidbodyConstraints2D.None ;    
                    }
                    for(int i = 0; i < asteroides.Length; i++)
                    {
                        Rigidbody2D rbenemy=asteroides[i].GetComponent<Rigidbody2D>();
                        rbenemy.constraints=RigidbodyConstraints2D.None ;    
                    }
                    for(int i = 0; i < misseis.Length; i++)
                    {
                        Rigidbody2D rbenemy=misseis[i].GetComponent<Rigidbody2D>();
                        rbenemy.constraints=RigidbodyConstraints2D.None ;
                    }
                    freeze_ativado=false;
                }
            }
            // Destroy-all removes only tagged objects that are inside the inset viewport.
            // Off-screen ones survive.
            if(CrossPlatformInputManager.GetButton("DestroiTudo") && player.GetComponent<Spaceship>().qtd_destroitudo>0 && !destroitudo_ativado) {
                enemys=GameObject.FindGameObjectsWithTag("enemy");
                asteroides=GameObject.FindGameObjectsWithTag("asteroide");
                misseis=GameObject.FindGameObjectsWithTag("missil");
                for(int i = 0; i < enemys.Length; i++)
                {
                    // Viewport coordinates run from 0 to 1 across the camera view, which makes the
                    // bounds test independent of screen size.
                    Vector3 viewPosenemy=Camera.main.WorldToViewportPoint(enemys[i].transform.position);
                    if (viewPosenemy.x >= destroitudo_atenuador && viewPosenemy.x <= 1 - destroitudo_atenuador && viewPosenemy.y >= destroitudo_atenuador && viewPosenemy.y <= 1 - destroitudo_atenuador)
                    {
                        // Explosion and coin spawn at z=1 at the destroyed object's x and y.
                        Instantiate(explosion, new Vector3(enemys[i].gameObject.transform.position.x,enemys[i].gameObject.transform.position.y,1), Quaternion.identity);
                        Instantiate(moeda, new Vector3(enemys[i].gameObject.transform.position.x,enemys[i].gameObject.transform.position.y,1), Quaternion.identity);
                        // Destroy is deferred to the end of the frame, so the object stays in the
                        // scene for the rest of this Update.
                        Destroy(enemys[i].gameObject);
                        // Each destroyed object, whether enemy, asteroid or missile, adds one kill
                        // and moedas_enemy_abatido coins to the free-mode totals.
                        levelmanager.GetComponent<LevelManager>().abatidos_modo_livre+=1;
                        levelmanager.GetComponent<LevelManager>().moedas_modo_livre+=levelmanager.GetComponent<LevelManager>().moedas_enemy_abatido;
                    }
                }
                for(int i = 0; i < asteroides.Length; i++)
                {
                    Vector3 viewPosenemy=Camera.main.WorldToViewportPoint(asteroides[i].transform.position);
                    if (viewPosenemy.x >= destroitudo_atenuador && viewPosenemy.x <= 1 - destroitudo_atenuador && viewPosenemy.y >= destroitudo_atenuador && viewPosenemy.y <= 1 - destroitudo_atenuador)
                    {
                        Instantiate(explosion, new Vector3(asteroides[i].gameObject.transform.position.x,asteroides[i].gameObject.transform.position.y,1), Quaternion.identity);
                        Instantiate(moeda, new Vector3(asteroides[i].gameObject.transform.position.x,asteroides[i].gameObject.transform.position.y,1), Quaternion.identity);
                        Destroy(asteroides[i].gameObject);
                        levelmanager.GetComponent<LevelManager>().abatidos_modo_livre+=1;
                        levelmanager.GetComponent<LevelManager>().moedas_modo_livre+=levelmanager.GetComponent<LevelManager>().moedas_enemy_abatido;
                    }
                }
                for(int i = 0; i < misseis.Length; i++)
                {
                    Vector3 viewPosenemy=Camera.main.WorldToViewportPoint(misseis[i].transform.position);
                    if (viewPosenemy.x >= destroitudo_atenuador && viewPosenemy.x <= 1 - destroitudo_atenuador && viewPosenemy.y >= destroitudo_atenuador && viewPosenemy.y <= 1 - destroitudo_atenuador)
                    {
                        Instantiate(explosion, new Vector3(misseis[i].gameObject.transform.position.x,misseis[i].gameObject.transform.position.y,1), Quaternion.identity);
                        Instantiate(moeda, new Vector3(misseis[i].gameObject.transform.position.x,misseis[i].gameObject.transform.position.y,1), Quaternion.identity);
                        Destroy(misseis[i].gameObject);
                        levelmanager.GetComponent<LevelManager>().abatidos_modo_livre+=1;
                        levelmanager.GetComponent<LevelManager>().moedas_modo_livre+=levelmanager.GetComponent<LevelManager>().moedas_enemy_abatido;
                    }
                }
                time_destroitudo=Time.time;
                destroitudo_ativado=true;
                player.GetComponent<Spaceship>().qtd_destroitudo-=1;
            }
            if(destroitudo_ativado==true) {
                // This flag only gates re-activation; the destruction itself happens in a single
                // frame.
                if(Time.time>time_destroitudo+destroitudo_duration) {
                    destroitudo_ativado=false;
                }
            }
            
            if(CrossPlatformInputManager.GetButton("BioHazzard") && player.GetComponent<Spaceship>().qtd_biohazzard>0 && !biohazzard_ativado) {
                // Each projectile starts at the player with the player's rotation and flies at
                // speed 50 toward a random point offset on both axes by a float from -10 to 11.
                for(int i=0;i<biohazzard_qtde;i++) {
                    GameObject newweapom = Instantiate(weapom, new Vector3(player.transform.position.x,player.transform.position.y,player.transform.position.z), player.transform.rotation);
                    newweapom.GetComponent<MoveBala>().auto=true;
                    Vector3 moveDirection1 = new Vector3(player.transform.position.x+Random.Range(-10f,11f),player.transform.position.y+Random.Range(-10f,11f), 0);
                    // For example, an offset of (3, 4) normalizes to (0.6, 0.8), and multiplying
                    // by 50 gives velocity (30, 40). A zero offset normalizes to zero, which
                    // leaves that projectile still.
                    Vector2 moveDirection2 = (moveDirection1 - player.transform.position).normalized * 50;
                    Debug.Log("Movedirection = "+moveDirection2);
                    newweapom.GetComponent<Rigidbody2D>().velocity = new Vector2(moveDirection2.x, moveDirection2.y);
                    // Every burst projectile is destroyed 3 seconds after spawning.
                    Destroy(newweapom,3);
                }  
            
                time_biohazzard=Time.time;
                biohazzard_ativado=true;
                player.GetComponent<Spaceship>().qtd_biohazzard-=1;
            }
            if(biohazzard_ativado==true) {
                if(Time.time>time_biohazzard+biohazzard_duration) {
                    biohazzard_ativado=false;
                }
            }
        }
    }

    IEnumerator Wait() {
        yield return new WaitForSeconds(2);
    }
}
