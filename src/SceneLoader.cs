/*
 * Drives a menu screen. Three buttons each start an asynchronous scene load and show its progress,
 * while two toggles flip the music and sound flags on the SaveLoadData singleton, save them at
 * once, and have their icons kept in sync every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class SceneLoader : MonoBehaviour
{
    string scene;
    public Text loadingText;
    public Button freeGame;
    public Button arsenal;
    public Button info;

    AsyncOperation asyncLoad;
    public bool selecionou;

    public Sprite Sound;
    public Sprite SoundOff;
    public Sprite Music;
    public Sprite MusicOff;
    public Button btnMusic;
    public Button btnSound;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Each of the three loaders starts one scene load, turns on the progress display and disables
    /// all three buttons, so a second load cannot start on top of the first.
    /// </summary>
    public void FreeGame()
    {
        loadingText.text = "Loading...";
        asyncLoad = SceneManager.LoadSceneAsync("SpaceShip");
        selecionou = true;
        freeGame.GetComponent<Button>().interactable = false;
        arsenal.GetComponent<Button>().interactable = false;
        info.GetComponent<Button>().interactable = false;
    }

    public void Upgrades()
    {
        loadingText.text = "Loading...";
        asyncLoad = SceneManager.LoadSceneAsync("UpgradeControl");
        selecionou = true;
        freeGame.GetComponent<Button>().interactable = false;
        arsenal.GetComponent<Button>().interactable = false;
        info.GetComponent<Button>().interactable = false;
    }

    public void Creditos()
    {
        loadingText.text = "Loading...";
        asyncLoad = SceneManager.LoadSceneAsync("Credits");
        selecionou = true;
        freeGame.GetComponent<Button>().interactable = false;
        arsenal.GetComponent<Button>().interactable = false;
        info.GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Flips the flag on the shared SaveLoadData and saves at once so the choice survives a
    /// restart; Update also reapplies the sprite every frame.
    /// </summary>
    public void SetaMusica()
    {
        if (SaveLoadData.instance.GetComponent<SaveLoadData>().music == true)
        {
            SaveLoadData.instance.GetComponent<SaveLoadData>().music = false;
            btnMusic.GetComponent<Image>().sprite = MusicOff;
        }
        else
        {
            SaveLoadData.instance.GetComponent<SaveLoadData>().music = true;
            btnMusic.GetComponent<Image>().sprite = Music;
        }
        SaveLoadData.instance.GetComponent<SaveLoadData>().Save();
        Debug.Log("Music = " + SaveLoadData.instance.GetComponent<SaveLoadData>().music);
    }

    public void SetaSons()
    {
        if (SaveLoadData.instance.GetComponent<SaveLoadData>().sounds == true)
        {
            SaveLoadData.instance.GetComponent<SaveLoadData>().sounds = false;
            btnSound.GetComponent<Image>().sprite = SoundOff;
        }
        else
        {
            SaveLoadData.instance.GetComponent<SaveLoadData>().sounds = true;
            btnSound.GetComponent<Image>().sprite = Sound;
        }
        SaveLoadData.instance.GetComponent<SaveLoadData>().Save();
        Debug.Log("Sounds = " + SaveLoadData.instance.GetComponent<SaveLoadData>().sounds);
    }

    // Update is called once per frame
    void Update()
    {
        if (selecionou == true)
        {
            // progress is a fraction of the load; at 0.456 this shows RoundToInt(45.6) = 46,
            // giving "Loading: 46%".
            loadingText.text = "Loading: " + Mathf.RoundToInt(asyncLoad.progress * 100f).ToString() + "%";
        }

        // Reads SaveLoadData.instance every frame, so the singleton must exist before this menu's
        // first Update; the icons then always match the stored flags, whichever code changed them.
        if (SaveLoadData.instance.music == true)
        {
            btnMusic.GetComponent<Image>().sprite = Music;
        }
        else
        {
            btnMusic.GetComponent<Image>().sprite = MusicOff;
        }

        if (SaveLoadData.instance.sounds == true)
        {
            btnSound.GetComponent<Image>().sprite = Sound;
        }
        else
        {
            btnSound.GetComponent<Image>().sprite = SoundOff;
        }
    }
    void Destroy()
    {

    }

    public void Load()
    {

    }
}
