/*
 * Picks the UI language once, from the system language: Portuguese, English and Spanish map to PT,
 * EN and ES, and any other language falls back to EN. Every frame it then rewrites the four
 * main-menu button labels from LocalizationManager. LocalizationManager.instance must already
 * exist when Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ControleTextos : MonoBehaviour
{
    [Header("Menu inicial")]
    public Text txtButtonUpagrade;
    public Text txtButtonGame;
    public Text txtButtonCreditos;
    public Text txtButtonConfig;

    public static ControleTextos instance;

    void Awake() {

    }

    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Portuguese) {
            // Portuguese
            Debug.Log("This system is in Portuguese. ");
            LocalizationManager.instance.SetLang("PT");
        } else if (Application.systemLanguage == SystemLanguage.English) {
            // English
            Debug.Log("This system is in English. ");
            LocalizationManager.instance.SetLang("EN");
        } else if (Application.systemLanguage == SystemLanguage.Spanish) {
            // Spanish
            Debug.Log("This system is in Spanish. ");
            LocalizationManager.instance.SetLang("ES");
        } else {
            LocalizationManager.instance.SetLang("EN");
        }
        
       
    }

    // Update is called once per frame
    void Update()
    {
        // The labels are rewritten every frame, so a language change made elsewhere shows up on
        // the next frame.
        for(int i=0;i<20;i++) {
            //Menu inicial
            txtButtonUpagrade.text=(LocalizationManager.instance.GetWord("Upgrade")).ToString();
            txtButtonGame.text=(LocalizationManager.instance.GetWord("Game")).ToString();
            txtButtonCreditos.text=(LocalizationManager.instance.GetWord("Credits")).ToString();
            txtButtonConfig.text=(LocalizationManager.instance.GetWord("Config")).ToString();

        }
    }
}
