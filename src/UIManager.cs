/*
 * Runs the round's HUD state in the game scene. The round starts paused behind the "Tap" prompt;
 * the first tap sets libera_jogo and unpauses through GeneralManager. From then on total_time
 * counts the whole seconds played while the game is unpaused and the Player lives, shown as "Ns".
 * Each frame total_enemys counts the live hostiles (tags asteroide, enemy and missil), which
 * LevelManager reads to cap its spawning and to end the level. textoTap, the prompt that TextoGame
 * fills, hides at the first tap and shows again while LevelManager waits for the tap that starts
 * the next level.
 */
using UnityEngine;
using TMPro;

public class UIManager : MonoBehaviour
{
    public bool libera_jogo;
    public int total_time;
    public int total_enemys;
    public TextMeshProUGUI textoTempo;
    public TextMeshProUGUI textoTap;

    private float tempo;
    private GameObject player;
    private GameObject generalManager;
    private GameObject levelManager;

    void Start()
    {
        generalManager = GameObject.Find("GeneralManager");
        levelManager = GameObject.Find("LevelManager");
    }

    void Update()
    {
        if (!libera_jogo)
        {
            // GeneralManager spawns the ship in its Start, so it is looked up until the round starts.
            player = GameObject.FindGameObjectWithTag("Player");

            if (Input.GetMouseButtonDown(0))
            {
                libera_jogo = true;
                generalManager.GetComponent<GeneralManager>().SetPauseState(false);
            }
        }
        else if (player && !generalManager.GetComponent<GeneralManager>().GetPauseState())
        {
            tempo += Time.deltaTime;
            total_time = (int)tempo;
        }

        textoTempo.text = total_time.ToString() + "s";
        textoTap.gameObject.SetActive(!libera_jogo || levelManager.GetComponent<LevelManager>().proximo);
    }

    // Counted after every Update, so the count includes what was spawned this frame.
    void LateUpdate()
    {
        total_enemys = GameObject.FindGameObjectsWithTag("asteroide").Length
            + GameObject.FindGameObjectsWithTag("enemy").Length
            + GameObject.FindGameObjectsWithTag("missil").Length;
    }
}
