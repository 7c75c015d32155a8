/*
 * Picks the game's language once from the system language, as ControleTextos does: Portuguese
 * gives "PT", Spanish gives "ES" and anything else "EN". The object named "Language" lives in the
 * Main scene and is kept across scenes; the text scripts pass its language to LocalizationManager.
 */
using UnityEngine;

public class Language : MonoBehaviour
{
    public string language;

    private static Language instance;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

        if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            language = "PT";
        }
        else if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            language = "ES";
        }
        else
        {
            language = "EN";
        }
    }
}
