/*
 * Steers a physics-driven missile toward the object tagged Player and resolves what it hits. Start
 * caches the scene managers and copies the five per-level health and damage values from
 * ArmoryManager. SetaDificuldade then picks one pair using GeneralManager's adaptive level, and
 * health is filled from it. FixedUpdate turns and pushes the body toward the player unless the
 * game is paused or the player's magnet is on. Collisions subtract dano from the target and
 * destroy the missile, and OnDestroy credits kills and coins only when destruido_by_player is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Rigidbody2D))]
public class HomingMissile : MonoBehaviour
{
    public float healthAmount = 0;
    public float healthStart = 0;
    Transform target;
    /// <summary>
    /// Gain in degrees per second applied to the cross-product steering error in FixedUpdate.
    /// </summary>
    float rotateSpeed = 1000f;
    public float maxSpeed = 10f;
    public GameObject explosion;
    public GameObject raio_explosion;

    GameObject generalManager;
    GameObject ArmoryManager;
    GameObject saveload;
    GameObject levelmanager;
    public int dano = 0;
    public int level_enemy = 0;
    public bool destruido_by_player = false;

    Rigidbody2D rb;
    Vector3 direcao;
    float maxSpeedTarget;


    /// <summary>
    /// Per-level start health, filled from ArmoryManager in Start and chosen from by
    /// SetaDificuldade.
    /// </summary>
    int missil_energy_level1; int missil_energy_level2;
    int missil_energy_level3; int missil_energy_level4;
    int missil_energy_level5;

    /// <summary>
    /// Per-level impact damage, filled and selected the same way as the health values.
    /// </summary>
    int dano_enemy__missil_level1; int dano_enemy__missil_level2;
    int dano_enemy__missil_level3; int dano_enemy__missil_level4;
    int dano_enemy__missil_level5;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Throws if no object carries the Player tag, because transform is read from a null
        // result; the same holds for the named managers below.
        target = GameObject.FindGameObjectWithTag("Player").transform;
        generalManager = GameObject.Find("GeneralManager");

        ArmoryManager = GameObject.Find("ArmoryManager");
        saveload = GameObject.Find("SaveLoad");
        levelmanager = GameObject.Find("LevelManager");


        destruido_by_player = false;

        // These copies must happen before SetaDificuldade runs, because it reads only these cached
        // fields.
        missil_energy_level1 = ArmoryManager.GetComponent<ArmoryManager>().missil_energy_level1;
        missil_energy_level2 = ArmoryManager.GetComponent<ArmoryManager>().missil_energy_level2;
        missil_energy_level3 = ArmoryManager.GetComponent<ArmoryManager>().missil_energy_level3;
        missil_energy_level4 = ArmoryManager.GetComponent<ArmoryManager>().missil_energy_level4;
        missil_energy_level5 = ArmoryManager.GetComponent<ArmoryManager>().missil_energy_level5;

        dano_enemy__missil_level1 = ArmoryManager.GetComponent<ArmoryManager>().dano_enemy__missil_level1;
        dano_enemy__missil_level2 = ArmoryManager.GetComponent<ArmoryManager>().dano_enemy__missil_level2;
        dano_enemy__missil_level3 = ArmoryManager.GetComponent<ArmoryManager>().dano_enemy__missil_level3;
        dano_enemy__missil_level4 = ArmoryManager.GetComponent<ArmoryManager>().dano_enemy__missil_level4;
        dano_enemy__missil_level5 = ArmoryManager.GetComponent<ArmoryManager>().dano_enemy__missil_level5;

        maxSpeedTarget = target.GetComponent<Spaceship>().maxSpeed;
        SetaDificuldade(generalManager.GetComponent<GeneralManager>().nivel_adaptativo);
        // Health is filled only after SetaDificuldade has set healthStart, so each missile starts
        // at the chosen level's value.
        healthAmount = healthStart;
    }

    void FixedUpdate()
    {

        if (generalManager.GetComponent<GeneralManager>().GetPauseState() == false && target.GetComponent<Spaceship>().magnet_ativado == false)
        {
            Vector2 finalDestination = (Vector2)this.target.position;
            Vector2 direction = finalDestination - rb.position;

            direction.Normalize();
            // The z of the cross product is the signed sine of the angle between the target
            // direction and the heading. For example, with the target to the right and the heading
            // up, (1,0)×(0,1) gives z=1 and angular velocity -1000, a clockwise turn toward the
            // target.
            float rotateAmount = Vector3.Cross(direction, transform.up).z;
            rb.angularVelocity = -rotateAmount * rotateSpeed;
            // An impulse of 30 toward the player is applied every physics step, and the velocity
            // is then capped at 12 units per second.
            rb.AddForce((target.transform.position - transform.position).normalized * 30, ForceMode2D.Impulse);

            rb.velocity = Vector3.ClampMagnitude(rb.velocity, 12);
        }
    }


    void OnCollisionEnter2D(Collision2D coll)
    {
        RaycastHit hit;
        // When the ray hits something, the explosions below spawn at the hit object's position;
        // otherwise they spawn at the missile's own position.
        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
        }

        // A shielded player takes no damage, and the missile survives this contact.
        if (coll.gameObject.tag == "Player" && coll.gameObject.GetComponent<Spaceship>().escudo_ativado == false)
        {
            coll.gameObject.GetComponent<Spaceship>().healthAmount -= dano;

            // Both outcomes spawn the explosion and remove the missile; the player's health is
            // only reduced here.
            if (coll.gameObject.GetComponent<Spaceship>().healthAmount <= 0)
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
            else
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
           
        }
        if (coll.gameObject.tag == "enemy")
        {
            coll.gameObject.GetComponent<EnemyControl>().healthAmount -= dano;

            // Destroy is deferred to the end of the frame, so the remaining tag checks still run,
            // but at most one matches because an object has one tag.
            if (coll.gameObject.GetComponent<EnemyControl>().healthAmount <= 0)
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
                Destroy(coll.gameObject);
            }
            else
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }

        if (coll.gameObject.tag == "asteroide")
        {
            coll.gameObject.GetComponent<Asteroide>().healthAmount -= dano;

            if (coll.gameObject.GetComponent<Asteroide>().healthAmount <= 0)
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
                Destroy(coll.gameObject);
            }
            else
            {
                Instantiate(explosion, hit.transform != null ? hit.transform.position : transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
        if (coll.gameObject.tag == "missil")
        {
            // When two missiles collide, both are destroyed and the explosion always uses this
            // missile's position.
            Instantiate(explosion, transform.position, Quaternion.identity);
            Destroy(gameObject);
            Destroy(coll.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D coll) { }
    void OnTriggerExit2D() { }


    void SetaDificuldade(int nivel) {

        // Levels 1 to 5 pick their own pair, and any other value, such as 0 or 6, falls back to
        // level 1. For example, nivel 3 gives healthStart = missil_energy_level3.
        switch (nivel)
        {
            case 1:
                {
                    healthStart = missil_energy_level1;
                    dano = dano_enemy__missil_level1;
                }
                break;
            case 2:
                {
                    healthStart = missil_energy_level2;
                    dano = dano_enemy__missil_level2;
                }
                break;
            case 3:
                {
                    healthStart = missil_energy_level3;
                    dano = dano_enemy__missil_level3;
                }
                break;
            case 4:
                {
                    healthStart = missil_energy_level4;
                    dano = dano_enemy__missil_level4;
                }
                break;
            case 5:
                {
                    healthStart = missil_energy_level5;
                    dano = dano_enemy__missil_level5;
                }
                break;
            default:
                {
                    healthStart = missil_energy_level1;
                    dano = dano_enemy__missil_level1;
                }
                break;
        }

    }

    public void OnDestroy()
    {
        // Only a missile flagged as shot down by the player adds one kill and moedas_enemy_abatido
        // coins to the free-mode totals; Start resets this flag to false.
        if (destruido_by_player == true)
        {
            levelmanager.GetComponent<LevelManager>().abatidos_modo_livre++;
            levelmanager.GetComponent<LevelManager>().moedas_modo_livre += levelmanager.GetComponent<LevelManager>().moedas_enemy_abatido;
        }
    }

}
