using UnityEngine;

public class Cria_inimigos : MonoBehaviour
{
    public GameObject inimigo;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("CriaInimigo", 1, 1.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void CriaInimigo()
    {
        GameObject cristal = Instantiate(inimigo, new Vector2(transform.position.x + (Random.Range(-50f, 50f)), transform.position.y + (Random.Range(-50f, 50f))), Quaternion.identity);
        float randomRange = Random.Range(0.56f, GetComponent<Renderer>().bounds.size.x);
        cristal.transform.localScale = new Vector3(randomRange, randomRange, randomRange);
    }
}
