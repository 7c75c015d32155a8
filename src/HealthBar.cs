/*
 * Draws a health bar that follows the object in colado, placed 0.6 to its left and 1 above it.
 * Each frame it reads healthAmount and healthStart from the component that matches colado's tag:
 * Player, missil, asteroide or enemy. It stretches its x scale to their ratio and turns green at
 * half health or more, red below. When colado is gone the bar destroys itself, and when colado's
 * health reaches zero it also destroys its parent.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour
{

    /// <summary>
    /// The object whose health is shown; its tag decides which component is read.
    /// </summary>
    public GameObject colado;
    /// <summary>
    /// Working scale: y and z stay 1, and only x is rewritten from the health ratio.
    /// </summary>
    private Vector3 localScale;
    private SpriteRenderer m_SpriteRenderer;

    void Start()
    {
        localScale = transform.localScale;
        localScale = new Vector3(1, 1, 1);

    }

    void Update()
    {
        // A destroyed target tests false, so the bar removes itself along with it.
        if (!colado)
        {
          
            Destroy(gameObject);
        }
        else
        {
            // All four branches follow one rule: the x scale is healthAmount / healthStart, and
            // the bar is green while healthAmount is at least half of healthStart. With
            // healthStart 100 the threshold is 50, so 50 is green and 49 is red. A tag that
            // matches no branch leaves scale and colour as they were.
            if (colado.gameObject.tag == "Player")
            {
                localScale.x = colado.GetComponent<Spaceship>().healthAmount / colado.GetComponent<Spaceship>().healthStart;
                transform.localScale = localScale;
                if (colado.GetComponent<Spaceship>().healthAmount >= (colado.GetComponent<Spaceship>().healthStart / 2))
                {
                    GetComponent<SpriteRenderer>().color = Color.green;
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = Color.red;
                    if (colado.GetComponent<Spaceship>().healthAmount <= 0)
                    {

                        // At zero health or below the parent object is destroyed as well, which
                        // requires the bar to have a parent. The check sits in the red branch
                        // because zero is below half of any positive start value.
                        Destroy(transform.parent.gameObject);
                        Destroy(gameObject);
                    }
                }

            }
            if (colado.gameObject.tag == "missil")
            {
                localScale.x = colado.GetComponent<HomingMissile>().healthAmount / colado.GetComponent<HomingMissile>().healthStart;
                transform.localScale = localScale;
                if (colado.GetComponent<HomingMissile>().healthAmount >= (colado.GetComponent<HomingMissile>().healthStart / 2))
                {
                    GetComponent<SpriteRenderer>().color = Color.green;
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = Color.red;
                    if (colado.GetComponent<HomingMissile>().healthAmount <= 0)
                    {

                        Destroy(transform.parent.gameObject);
                        Destroy(gameObject);
                    }
                }

            }
            if (colado.gameObject.tag == "asteroide")
            {
                localScale.x = colado.GetComponent<Asteroide>().healthAmount / colado.GetComponent<Asteroide>().healthStart;
                transform.localScale = localScale;
                if (colado.GetComponent<Asteroide>().healthAmount >= (colado.GetComponent<Asteroide>().healthStart / 2))
                {
                    GetComponent<SpriteRenderer>().color = Color.green;
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = Color.red;
                    if (colado.GetComponent<Asteroide>().healthAmount <= 0)
                    {

                        Destroy(transform.parent.gameObject);
                        Destroy(gameObject);
                    }
                }

            }
            if (colado.gameObject.tag == "enemy")
            {
                localScale.x = colado.GetComponent<EnemyControl>().healthAmount / colado.GetComponent<EnemyControl>().healthStart;
                transform.localScale = localScale;
                if (colado.GetComponent<EnemyControl>().healthAmount >= (colado.GetComponent<EnemyControl>().healthStart / 2))
                {
                    GetComponent<SpriteRenderer>().color = Color.green;
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = Color.red;
                    if (colado.GetComponent<EnemyControl>().healthAmount <= 0)
                    {

                        Destroy(transform.parent.gameObject);
                        Destroy(gameObject);
                    }
                }

            }
            // Moved last each frame so it tracks the target's current position, keeping the
            // target's z.
            transform.position = new Vector3(colado.transform.position.x - 0.6f, colado.transform.position.y + 1, colado.transform.position.z);
        }
    }
}
