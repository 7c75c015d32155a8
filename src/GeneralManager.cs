/*
 * Runs one play session of the game scene. On start it picks a random background quad, base planet
 * and background planet, then spawns the saved spaceship. Each frame it watches the pause state,
 * the player's health and the target arrows. Pausing lives in isPause, which Pause and
 * SetPauseState tie to Time.timeScale and which Update reads to switch the ad banner and the pause
 * icon. When the player's health hits zero the ship explodes, and the missing player on a later
 * frame starts KillOnAnimationEnd, which shows the restart button and possibly a reward offer
 * sized by DefineBonus. restart_UI then stores the session's kills, best time and coins in
 * SaveLoadData, saves and reloads the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
/// <summary>
/// The collaborators are found by name in Awake and Start, so the scene needs objects named
/// SaveLoad, UIManager, AdaptativeManager, LevelManager, Adsmanager and ArmoryManager.
/// </summary>
public class GeneralManager : MonoBehaviour
{

    /// <summary>
    /// True while the session is held still. Start sets it true and the death coroutine sets it
    /// too, so it does not always match Time.timeScale.
    /// </summary>
    [SerializeField] bool isPause;
    private GameObject player;
    public GameObject modalfimjogo;
    public GameObject UImanager;
    public GameObject Dificuldadeadaptativa;
    public GameObject explosion;
    public GameObject levelManager;
    public GameObject adsmanager;
    public GameObject armoryManager;
    [Header("Quads Fundo")]
    public GameObject Quad1, Quad2, Quad3, Quad4, Quad5;
    [Header("Planetas Fundo")]
    public GameObject PlanetaFundo1, PlanetaFundo2, PlanetaFundo3, PlanetaFundo4, PlanetaFundo5, PlanetaFundo6, PlanetaFundo7, PlanetaFundo8;
    [Header("Planetas Base")]
    public GameObject Planeta1, Planeta2, Planeta3, Planeta4, Planeta5, Planeta6, Planeta7;
    [Header("Naves")]
    private GameObject[] arrows;
    public GameObject nave1_1, nave1_2, nave1_3, nave2_1, nave2_2, nave2_3, nave3_1, nave3_2, nave3_3, nave4_1, nave4_2, nave4_3, nave5_1, nave5_2, nave5_3, nave6_1, nave6_2, nave6_3, nave7_1, nave7_2;
    public GameObject nave7_3, nave8_1, nave8_2, nave8_3, nave9_1, nave9_2, nave9_3, nave10_1, nave10_2, nave10_3;
    public GameObject HB;
    private GameObject saveload;
    public int nivel_adaptativo;
    /// <summary>
    /// Name of the ship prefab to spawn, matched in Start against names such as nave1_1.
    /// </summary>
    public string spaceship;



    public Button restart;
    public Button Upgrades;
    public Button videoReward;
    /// <summary>
    /// video_view becomes true once a reward video has been requested, which stops later death
    /// screens from offering another.
    /// </summary>
    bool video_view, modal_gameover_viewed;
    public Image PauseButton;
    public Sprite imgPause, imgPlay;
    /// <summary>
    /// Ad provider chosen for the reward offer, "Admob" or "UnityAds"; VideoReward clears it after
    /// showing the video.
    /// </summary>
    public string ads;
    /// <summary>
    /// Runs before Start, so saveload and nivel_adaptativo are ready when Start reads the saved
    /// ship.
    /// </summary>
    private void Awake()
    {
        // Expects a scene object named SaveLoad that carries SaveLoadData, or the next line
        // throws.
        saveload = GameObject.Find("SaveLoad");
        nivel_adaptativo = saveload.GetComponent<SaveLoadData>().nivel_adaptativo;
    }
    public bool GetPauseState()
    {
        return isPause;
    }

    /// <summary>
    /// Sets the flag and the time scale together: true freezes time at 0, false restores it to 1.
    /// </summary>
    public void SetPauseState(bool state)
    {
        isPause = state;

        if (isPause)
        {


            Time.timeScale = 0;
        }
        if (!isPause)
        {


            Time.timeScale = 1f;

        }

    }
    /// <summary>
    /// Toggles only while UIManager.libera_jogo allows play. It tests Time.timeScale instead of
    /// isPause, so a scale of exactly 1 is paused, and any other value is resumed to 1.
    /// </summary>
    public void Pause()
    {
        if (UImanager.GetComponent<UIManager>().libera_jogo)
        {

            if (Time.timeScale == 1)
            {
                isPause = true;
                Debug.Log("Pause =" + isPause);

                Time.timeScale = 0f;
            }
            else
            {
                Time.timeScale = 1f;
                isPause = false;
                Debug.Log("Pause =" + isPause);
            }
        }
    }
    void Start()
    {


        // The session starts flagged as paused, which keeps the death check in Update idle and
        // shows the banner until the flag clears; Time.timeScale is not changed here.
        isPause = true;
        // Keeps the screen awake during play and caps rendering at 60 frames per second.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;
        UImanager = GameObject.Find("UIManager");
        Dificuldadeadaptativa = GameObject.Find("AdaptativeManager");
        levelManager = GameObject.Find("LevelManager");
        adsmanager = GameObject.Find("Adsmanager");
        armoryManager = GameObject.Find("ArmoryManager");


        // Every quad is hidden first so that exactly one is visible after the switch.
        Quad1.gameObject.SetActive(false);
        Quad2.gameObject.SetActive(false);
        Quad3.gameObject.SetActive(false);
        Quad4.gameObject.SetActive(false);
        Quad5.gameObject.SetActive(false);
        // Integer Random.Range excludes its upper bound, so this yields 1 to 5, one value per
        // quad.
        switch (UnityEngine.Random.Range(1, 6))
        {
            case 1:
                Quad1.gameObject.SetActive(true);
                break;
            case 2:
                Quad2.gameObject.SetActive(true);
                break;
            case 3:
                Quad3.gameObject.SetActive(true);
                break;
            case 4:
                Quad4.gameObject.SetActive(true);
                break;
            case 5:
                Quad5.gameObject.SetActive(true);
                break;
            default:
                Quad1.gameObject.SetActive(true);
                break;


        }

        // Same pattern for the base planet; Range(1, 8) yields 1 to 7.
        Planeta1.gameObject.SetActive(false);
        Planeta2.gameObject.SetActive(false);
        Planeta3.gameObject.SetActive(false);
        Planeta4.gameObject.SetActive(false);
        Planeta5.gameObject.SetActive(false);
        Planeta6.gameObject.SetActive(false);
        Planeta7.gameObject.SetActive(false);
        switch (UnityEngine.Random.Range(1, 8))
        {
            case 1:
                Planeta1.gameObject.SetActive(true);
                break;
            case 2:
                Planeta2.gameObject.SetActive(true);
                break;
            case 3:
                Planeta3.gameObject.SetActive(true);
                break;
            case 4:
                Planeta4.gameObject.SetActive(true);
                break;
            case 5:
                Planeta5.gameObject.SetActive(true);
                break;
            case 6:
                Planeta6.gameObject.SetActive(true);
                break;
            case 7:
                Planeta7.gameObject.SetActive(true);
                break;
            default:
                Planeta1.gameObject.SetActive(true);
                break;


        }
        PlanetaFundo1.gameObject.SetActive(false);
        PlanetaFundo2.gameObject.SetActive(false);
        PlanetaFundo3.gameObject.SetActive(false);
        PlanetaFundo4.gameObject.SetActive(false);
        PlanetaFundo5.gameObject.SetActive(false);
        PlanetaFundo6.gameObject.SetActive(false);
        PlanetaFundo7.gameObject.SetActive(false);
        PlanetaFundo8.gameObject.SetActive(false);
        // Range(1, 9) yields 1 to 8. The chosen background planet also gets a random integer
        // divisor from 10 to 24 on its MoveQuad.
        switch (UnityEngine.Random.Range(1, 9))
        {
            case 1:
                PlanetaFundo1.gameObject.SetActive(true);
                PlanetaFundo1.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 2:
                PlanetaFundo2.gameObject.SetActive(true);
                PlanetaFundo2.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 3:
                PlanetaFundo3.gameObject.SetActive(true);
                PlanetaFundo3.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 4:
                PlanetaFundo4.gameObject.SetActive(true);
                PlanetaFundo4.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 5:
                PlanetaFundo5.gameObject.SetActive(true);
                PlanetaFundo5.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 6:
                PlanetaFundo6.gameObject.SetActive(true);
                PlanetaFundo6.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 7:
                PlanetaFundo7.gameObject.SetActive(true);
                PlanetaFundo7.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            case 8:
                PlanetaFundo8.gameObject.SetActive(true);
                PlanetaFundo8.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;
            default:
                PlanetaFundo1.gameObject.SetActive(true);
                PlanetaFundo1.GetComponent<MoveQuad>().divisor = UnityEngine.Random.Range(10, 25);
                break;


        }

        // An empty saved name falls back to nave1_1, and that default is written back into
        // SaveLoadData.
        if (saveload.GetComponent<SaveLoadData>().current_spaceship != string.Empty)
        {
            spaceship = saveload.GetComponent<SaveLoadData>().current_spaceship;
        }

        else
        {
            spaceship = "nave1_1";
            saveload.GetComponent<SaveLoadData>().current_spaceship = spaceship;
        }
        // Each branch spawns the matching prefab at (0, -11, 1), turned 90 degrees about z. A name
        // that matches no branch spawns nothing.
        if (spaceship == "nave1_1")
        {
            GameObject nave = Instantiate(nave1_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave1_2")
        {
            GameObject nave = Instantiate(nave1_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave1_3")
        {
            GameObject nave = Instantiate(nave1_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave2_1")
        {
            GameObject nave = Instantiate(nave2_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave2_2")
        {
            GameObject nave = Instantiate(nave2_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave2_3")
        {
            GameObject nave = Instantiate(nave2_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave3_1")
        {
            GameObject nave = Instantiate(nave3_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave3_2")
        {
            GameObject nave = Instantiate(nave3_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave3_3")
        {
            GameObject nave = Instantiate(nave3_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave4_1")
        {
            GameObject nave = Instantiate(nave4_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave4_2")
        {
            GameObject nave = Instantiate(nave4_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave4_3")
        {
            GameObject nave = Instantiate(nave4_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave5_1")
        {
            GameObject nave = Instantiate(nave5_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave5_2")
        {
            GameObject nave = Instantiate(nave5_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave5_3")
        {
            GameObject nave = Instantiate(nave5_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave6_1")
        {
            GameObject nave = Instantiate(nave6_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave6_2")
        {
            GameObject nave = Instantiate(nave6_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave6_3")
        {
            GameObject nave = Instantiate(nave6_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave7_1")
        {
            GameObject nave = Instantiate(nave7_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave7_2")
        {
            GameObject nave = Instantiate(nave7_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave7_3")
        {
            GameObject nave = Instantiate(nave7_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave8_1")
        {
            GameObject nave = Instantiate(nave8_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave8_2")
        {
            GameObject nave = Instantiate(nave8_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave8_3")
        {
            GameObject nave = Instantiate(nave8_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave9_1")
        {
            GameObject nave = Instantiate(nave9_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave9_2")
        {
            GameObject nave = Instantiate(nave9_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave9_3")
        {
            GameObject nave = Instantiate(nave9_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave10_1")
        {
            GameObject nave = Instantiate(nave10_1, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave10_2")
        {
            GameObject nave = Instantiate(nave10_2, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        if (spaceship == "nave10_3")
        {
            GameObject nave = Instantiate(nave10_3, new Vector3(0, -11, 1), Quaternion.Euler(0, 0, 90));


        }
        // The ship is found by tag, so each ship prefab must carry the Player tag. If none is
        // found, player stays null and Update runs the death sequence once the pause flag clears.
        player = GameObject.FindGameObjectWithTag("Player");


    }
   

    void Update()
    {
        // Space toggles pause, under the same libera_jogo rule as the pause button.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Pause();
        }
        // The Upgrades button is hidden whenever play is allowed.
        if (UImanager.GetComponent<UIManager>().libera_jogo) { Upgrades.gameObject.SetActive(false); }
        // Arrows whose Targetindicator has lost its target are destroyed, so indicators do not
        // outlive what they point at.
        arrows = GameObject.FindGameObjectsWithTag("arrow");
        for (int i = 0; i < arrows.Length; i++)
        {
            if (arrows[i].GetComponent<Targetindicator>().target == null)
            {
                Destroy(arrows[i].gameObject);
            }
        }
        // The ad banner is visible only while paused; the button shows the play icon then and the
        // pause icon otherwise.
        if (isPause)
        {
            adsmanager.GetComponent<AdsManager>().banner_visivel = true;

            PauseButton.GetComponent<Image>().sprite = imgPlay;


        }
        else
        {
          
            adsmanager.GetComponent<AdsManager>().banner_visivel = false;
            PauseButton.GetComponent<Image>().sprite = imgPause;
        }

        if (player)
        {
            // Death is only processed when not paused. Destroy takes effect at the end of the
            // frame, so the missing player is seen by the check below on a later frame.
            if (player.GetComponent<Spaceship>().healthAmount <= 0f && !isPause)
            {
                Instantiate(explosion, player.transform.position, Quaternion.identity);
                AudioManager.instance.PlayEfeitos(15);
                Destroy(player.gameObject);

            }
        }
        // A destroyed Unity object tests false. The coroutine sets isPause before its first yield,
        // so this branch starts it only once per death.
        if (!player && !isPause)

        {
            StartCoroutine(KillOnAnimationEnd());


        }




    }

    IEnumerator KillOnAnimationEnd()
    {
        isPause = true;
        // WaitForSeconds counts scaled time. isPause was set without touching Time.timeScale, so
        // the wait still runs out while the explosion plays.
        yield return new WaitForSeconds(2.3f);
        restart.gameObject.SetActive(true);

      
        // AdMob is tried first and Unity Ads second. Neither is offered again once a reward video
        // has been requested.
        if (adsmanager.GetComponent<AdsManager>().status_video_admob && !video_view)
        {
            ads = "Admob";
            DefineBonus();
        }
        else
        if (adsmanager.GetComponent<AdsManager>().status_video_unity && !video_view)
        {
            ads = "UnityAds";
            DefineBonus();
        }

        if (video_view)
        {
            videoReward.gameObject.SetActive(false);
        }


    }
    /// <summary>
    /// Sets the reward from the share of level health left, perc = TotalLevelHealth /
    /// maxLevelHealth * 100. Later checks overwrite earlier ones, so the last matching tier wins:
    /// 45 gives 200, 15 gives 100, 60 gives 300, 80 gives 500 and 95 gives 1000. The button text
    /// and AdsManager.reward are always set as a pair.
    /// </summary>
    void DefineBonus()
    {
        float levelvida = levelManager.GetComponent<LevelManager>().TotalLevelHealth;
        float levelMaxvida = levelManager.GetComponent<LevelManager>().maxLevelHealth;

        float perc = ((levelvida / levelMaxvida) * 100f);

        if (perc < 50f)
        {
            videoReward.GetComponentInChildren<TextMeshProUGUI>().text = "$200 Free?";
            adsmanager.GetComponent<AdsManager>().reward = 200;
        }
        if (perc < 20f)
        {
            videoReward.GetComponentInChildren<TextMeshProUGUI>().text = "$100 Free?";
            adsmanager.GetComponent<AdsManager>().reward = 100;
        }
        if (perc >= 50f)
        {
            videoReward.GetComponentInChildren<TextMeshProUGUI>().text = "$300 Free?";
            adsmanager.GetComponent<AdsManager>().reward = 300;
        }
        if (perc >= 70f)
        {
            videoReward.GetComponentInChildren<TextMeshProUGUI>().text = "$500 Free?";
            adsmanager.GetComponent<AdsManager>().reward = 500;
        }
        if (perc >= 90f)
        {
            videoReward.GetComponentInChildren<TextMeshProUGUI>().text = "$1K Free?";
            adsmanager.GetComponent<AdsManager>().reward = 1000;
        }

        videoReward.gameObject.SetActive(true);

    }

    /// <summary>
    /// Replaces the current scene with UpgradeControl, loaded in the background.
    /// </summary>
    public void LoadUpgrades()
    {

      AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("UpgradeControl", LoadSceneMode.Single);
    }
    public void moeda()
    {

        // Hands off to the shared AdsManager instance's Particula method.
        AdsManager.instance.Particula();
    }
    /// <summary>
    /// Closes out a session. The adaptive level comes from the session's total time, kills are
    /// added to the lifetime free-mode total, the best time is raised if it was beaten, and earned
    /// coins are added.
    /// </summary>
    public void restart_UI()
    {
        
         nivel_adaptativo = Dificuldadeadaptativa.GetComponent<DificuldadeAdaptativa>().DefineNivelAdapativo(UImanager.GetComponent<UIManager>().total_time);

        saveload.GetComponent<SaveLoadData>().total_destruidos_freemode = saveload.GetComponent<SaveLoadData>().total_destruidos_freemode + levelManager.GetComponent<LevelManager>().abatidos_modo_livre;
        if (UImanager.GetComponent<UIManager>().total_time > saveload.GetComponent<SaveLoadData>().max_time_free)
        {
            saveload.GetComponent<SaveLoadData>().max_time_free = UImanager.GetComponent<UIManager>().total_time;
        }
        saveload.GetComponent<SaveLoadData>().coins = saveload.GetComponent<SaveLoadData>().coins + levelManager.GetComponent<LevelManager>().moedas_modo_livre;
        // Save runs before the reload, so these values are stored before this scene's objects are
        // rebuilt.
        saveload.GetComponent<SaveLoadData>().Save();
        UnityEngine.SceneManagement.SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    /// <summary>
    /// Plays the reward video from the provider chosen in KillOnAnimationEnd, then marks video_view
    /// and hides the offer so it cannot be used twice. With ads empty no video plays, but the offer
    /// is still hidden.
    /// </summary>
    public void VideoReward()
    {
        if (ads == "Admob")
        {
            adsmanager.GetComponent<AdsManager>().ShowVideoAdmob();
            ads = string.Empty;
        }
        if (ads == "UnityAds")
        {
            adsmanager.GetComponent<AdsManager>().ShowVideoUnityAds();
            ads = string.Empty;
        }
        video_view = true;
        videoReward.gameObject.SetActive(false);
    }
    void CriaObjectivo1()
    {


    }
}
