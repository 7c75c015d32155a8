using UnityEngine;

public class Segue_player : MonoBehaviour
{
    GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
        InvokeRepeating("Reseta", 2f, 5f);
    }

    // Update is called once per frame
    void Update()
    {
        if (target.gameObject != null)
        {
            transform.position = new Vector3(target.transform.position.x, target.transform.position.y, -10);
        }
    }

    void Reseta ()
    {
        if (target.gameObject == null)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
        }
    }


}
