/*
 * Fires the player ship's bullets. While the game is unpaused and Spaceship has a nearest target
 * (maisproximo), shooting is true and a bala (a MoveBala prefab, which aims itself at that target)
 * leaves the ship every delay seconds. delay follows LevelManager.time_shoot, the shots per
 * second bought in the armory, and halves while gun power is on. AudioManager's laser sound is
 * kept in step: it plays efeitos[laser] once per delay while shooting.
 */
using UnityEngine;

public class CriaTiros : MonoBehaviour
{
    public GameObject bala;
    public int laser;
    public float delay;
    public bool shooting;

    private float proximo_tiro;
    private Spaceship spaceship;
    private GameObject generalManager;
    private GameObject levelManager;

    void Start()
    {
        spaceship = GetComponent<Spaceship>();
        generalManager = GameObject.Find("GeneralManager");
        levelManager = GameObject.Find("LevelManager");
    }

    void Update()
    {
        delay = 1f / levelManager.GetComponent<LevelManager>().time_shoot;
        if (spaceship.gunpower_ativado)
        {
            delay = delay / 2f;
        }

        shooting = spaceship.maisproximo != null && !generalManager.GetComponent<GeneralManager>().GetPauseState();

        AudioManager.instance.tocaefeito = shooting;
        AudioManager.instance.laser = laser;
        AudioManager.instance.time_efeito = delay;

        if (shooting && Time.time >= proximo_tiro)
        {
            Instantiate(bala, transform.position, Quaternion.identity);
            proximo_tiro = Time.time + delay;
        }
    }
}
