/*
 * Moves one of the player's bullets. Unless auto is set (then whoever spawned it gave it its
 * velocity), it starts straight up and every physics step heads for the player's nearest target,
 * Spaceship.maisproximo, at velocidade units a second; with no target it flies on as it goes. As a
 * trigger it takes LevelManager.dano from the asteroid, enemy or missile it touches and is gone; an
 * enemy or missile brought to 0 or below is marked destruido_by_player, so it pays its kill, and
 * explodes. An asteroid breaks up and pays by itself once its health falls under 1. A bullet that
 * leaves the view is removed.
 */
using UnityEngine;

public class MoveBala : MonoBehaviour
{
    public bool auto;
    public float velocidade = 30f;

    private GameObject levelManager;
    private Spaceship spaceship;

    void Start()
    {
        levelManager = GameObject.Find("LevelManager");

        if (!auto)
        {
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player)
            {
                spaceship = player.GetComponent<Spaceship>();
            }
            Mira(Vector2.up);
        }
    }

    void FixedUpdate()
    {
        if (!auto && spaceship && spaceship.maisproximo)
        {
            Mira((Vector2)(spaceship.maisproximo.position - transform.position));
        }
    }

    void Update()
    {
        Vector3 viewPos = Camera.main.WorldToViewportPoint(transform.position);
        if (viewPos.x < -0.1f || viewPos.x > 1.1f || viewPos.y < -0.1f || viewPos.y > 1.1f)
        {
            Destroy(gameObject);
        }
    }

    void Mira(Vector2 direcao)
    {
        GetComponent<Rigidbody2D>().velocity = direcao.normalized * velocidade;
        transform.rotation = Quaternion.Euler(0, 0, Mathf.Atan2(direcao.y, direcao.x) * Mathf.Rad2Deg);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        float dano = levelManager.GetComponent<LevelManager>().dano;

        if (coll.gameObject.tag == "asteroide")
        {
            coll.gameObject.GetComponent<Asteroide>().healthAmount -= dano;
            Destroy(gameObject);
        }

        if (coll.gameObject.tag == "enemy")
        {
            EnemyControl enemy = coll.gameObject.GetComponent<EnemyControl>();
            enemy.healthAmount -= dano;
            if (enemy.healthAmount <= 0)
            {
                enemy.destruido_by_player = true;
                Instantiate(enemy.explosion, coll.transform.position, Quaternion.identity);
                Destroy(coll.gameObject);
            }
            Destroy(gameObject);
        }

        if (coll.gameObject.tag == "missil")
        {
            HomingMissile missil = coll.gameObject.GetComponent<HomingMissile>();
            missil.healthAmount -= dano;
            if (missil.healthAmount <= 0)
            {
                missil.destruido_by_player = true;
                Instantiate(missil.explosion, coll.transform.position, Quaternion.identity);
                Destroy(coll.gameObject);
            }
            Destroy(gameObject);
        }
    }
}
