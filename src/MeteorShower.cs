/*
 * Drops 40 small meteors at random points in a band above this object, one second after start and
 * then every 100 seconds.
 */
using UnityEngine;

public class MeteorShower : MonoBehaviour
{
    public GameObject meteor_small;
    public GameObject meteor_big;

    float posx;
    float posy;
    int quantidade = 40;

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("Shower", 1, 100);
    }
    void Update() { }
    void Shower()
    {
        for (int i = 0; i < quantidade; i++)
        {
            // The x position falls within 14 units either side of this object and the y position
            // 10 to 30 units above it, giving a band 28 wide and 20 tall.
            posx = Random.Range(transform.position.x - 14, transform.position.x + 14);
            posy = Random.Range(transform.position.y + 10, transform.position.y + 30);
            GameObject clone = Instantiate(meteor_small, new Vector2(posx, posy), Quaternion.identity) as GameObject;
            clone.transform.localScale = new Vector3(.3f, .3f, .4f);
        }
    }
}
