/*
 * Shows one modal panel whose three buttons are relabelled and rewired on each call. Other scripts
 * reach it through the static Instance method, which finds the first ModalFimJogoManager in the
 * scene and caches it. MessageBox activates the panel, clears and re-adds listeners so earlier
 * callbacks never fire twice, and shows only the buttons its layout needs; each wired button also
 * calls ClosePanel, which unpauses the game through GeneralManager and hides the panel. The Ok
 * layout also copies the kill, coin and time totals from LevelManager and UIManager into the
 * scoreboard texts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using UnityEngine.Advertisements;

public class ModalFimJogoManager : MonoBehaviour
{    
    [SerializeField]
    public TextMeshProUGUI Title;
    [SerializeField]
    public TextMeshProUGUI Question;
    [SerializeField]
    public Button Button1;
    [SerializeField]
    public Button Button2;
    [SerializeField]
    public Button Button3;
    [SerializeField]
    public GameObject ModalPanelObject;

    /// <summary>
    /// Cached instance returned by Instance.
    /// </summary>
    private static ModalFimJogoManager MainModalPanel;
    private GameObject generalManager;

    private GameObject Language;

    public TextMeshProUGUI Abatidos;
    public TextMeshProUGUI MoedasGanhas;
    public TextMeshProUGUI TempoTotal;
    public TextMeshProUGUI txtAbatidos;
    public TextMeshProUGUI txtTotalTime;
    public TextMeshProUGUI txtMoedas;

    private GameObject levelManager;
    private GameObject uiManager;

    /// <summary>
    /// Unity's overloaded null check treats a destroyed instance as missing, so a new lookup runs;
    /// if none is found it logs an error and returns null.
    /// </summary>
    public static ModalFimJogoManager Instance()    // method used by external scripts to get reference to the static class rather than using object.FindWhateverSasMethod
    {
        // Check if the ModalPanel has been initialized
        if (!MainModalPanel)
        {
            MainModalPanel = FindObjectOfType(typeof(ModalFimJogoManager)) as ModalFimJogoManager;

            // Check if I found a reference
            if (!MainModalPanel)
            {
                Debug.LogError("There needs to be one active ModalPanel script on a GameObject in your scene.");
            }
        }

        return MainModalPanel;
    }

    /// <summary>
    /// These objects must exist before MessageBox or ClosePanel runs.
    /// </summary>
    void Awake()
    {
        generalManager = GameObject.Find("GeneralManager");
        Language = GameObject.Find("Language");
        levelManager = GameObject.Find("LevelManager");
        uiManager = GameObject.Find("UIManager");
    }

    /// <summary>
    /// MessageType must match one of four case-sensitive names; any other value only activates the
    /// panel and sets the title, leaving earlier listeners and labels in place. The title text is
    /// always Game Over, and the Title, Question, IconPic and IconActive arguments are not read
    /// here.
    /// </summary>
    public void MessageBox(Sprite IconPic, string Title, string Question, UnityAction YesEvent, UnityAction NoEvent, UnityAction CancelEvent, UnityAction OkEvent, bool IconActive, string MessageType)
    {
        ModalPanelObject.SetActive(true);

        if (MessageType == "YesNoCancel"){

            // RemoveAllListeners clears only listeners added from script; onClick events set in
            // the inspector stay.
            Button1.onClick.RemoveAllListeners();
            Button1.onClick.AddListener(YesEvent);
            // Listeners run in the order added, so the caller's callback runs before ClosePanel.
            Button1.onClick.AddListener(ClosePanel);
            Button1.GetComponentInChildren<TextMeshProUGUI>(true).text = "Yes"; ;

            Button2.onClick.RemoveAllListeners();
            Button2.onClick.AddListener(NoEvent);
            Button2.onClick.AddListener(ClosePanel);
            Button2.GetComponentInChildren<TextMeshProUGUI>(true).text = "No"; ;

            Button3.onClick.RemoveAllListeners();
            Button3.onClick.AddListener(CancelEvent);
            Button3.onClick.AddListener(ClosePanel);
            Button3.GetComponentInChildren<TextMeshProUGUI>(true).text = "Cancel"; ;

            Button1.gameObject.SetActive(true);
            Button2.gameObject.SetActive(true);
            Button3.gameObject.SetActive(true);
        }

        if (MessageType == "YesNo"){

            Button1.onClick.RemoveAllListeners();
            Button1.onClick.AddListener(YesEvent);
            Button1.onClick.AddListener(ClosePanel);
            Button1.GetComponentInChildren<TextMeshProUGUI>(true).text = "Yes"; ;

            Button2.onClick.RemoveAllListeners();
            Button2.onClick.AddListener(NoEvent);
            Button2.onClick.AddListener(ClosePanel);
            Button2.GetComponentInChildren<TextMeshProUGUI>(true).text = "No"; ;

            // Button3 is cleared and hidden so an old Cancel callback cannot fire.
            Button3.onClick.RemoveAllListeners();

            Button1.gameObject.SetActive(true);
            Button2.gameObject.SetActive(true);
            Button3.gameObject.SetActive(false);
        }

        // The Ok layout uses the middle button alone.
        if (MessageType == "Ok"){
            Button1.onClick.RemoveAllListeners();

            Button2.onClick.RemoveAllListeners();
            Button2.onClick.AddListener(OkEvent);
            Button2.onClick.AddListener(ClosePanel);
            Button2.GetComponentInChildren<TextMeshProUGUI>(true).text = "Ok";

            Button3.onClick.RemoveAllListeners();

            Button1.gameObject.SetActive(false);
            Button2.gameObject.SetActive(true);
            Button3.gameObject.SetActive(false);

            //Placar do jogo:
            for (int i = 0; i < 5; i++)
            {
                // Sets the language from the Language object, then fills the three labels with
                // localized words.
                LocalizationManager.instance.SetLang(Language.GetComponent<Language>().language);
                Abatidos.text = LocalizationManager.instance.GetWord("Abatidos").ToString();
                MoedasGanhas.text = LocalizationManager.instance.GetWord("Moedas").ToString();
                TempoTotal.text = LocalizationManager.instance.GetWord("TempoTotal").ToString();
            }

            // Totals are read when the dialog opens.
            txtAbatidos.text = levelManager.GetComponent<LevelManager>().abatidos_modo_livre.ToString();
            // total_time gets an s suffix, so 42 shows as 42s.
            txtTotalTime.text = uiManager.GetComponent<UIManager>().total_time.ToString() + "s";
            txtMoedas.text = levelManager.GetComponent<LevelManager>().moedas_modo_livre.ToString();
        }

        // Ok goes on Button1 and Cancel on Button3, with the middle button hidden.
        if (MessageType == "OkCancel"){

            Button1.onClick.RemoveAllListeners();
            Button1.onClick.AddListener(OkEvent);
            Button1.onClick.AddListener(ClosePanel);
            Button1.GetComponentInChildren<TextMeshProUGUI>(true).text = "Ok";

            Button2.onClick.RemoveAllListeners();

            Button3.onClick.RemoveAllListeners();
            Button3.onClick.AddListener(CancelEvent);
            Button3.onClick.AddListener(ClosePanel);
            Button3.GetComponentInChildren<TextMeshProUGUI>(true).text = "Cancel";

            Button1.gameObject.SetActive(true);
            Button2.gameObject.SetActive(false);
            Button3.gameObject.SetActive(true);
        }

        this.Title.text = "Game Over";
    }

    void ClosePanel()
    {
        // Unpauses before hiding, so every close path resumes the game.
        generalManager.GetComponent<GeneralManager>().SetPauseState(false);

        ModalPanelObject.SetActive(false);
    }
}
