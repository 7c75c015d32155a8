/*
 * Shows the localized "Tap" prompt once. Start finds the scene object named "Language", and the
 * first Update passes that object's language to the shared localization manager and then reads the
 * word.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class TextoGame : MonoBehaviour
{
    public TextMeshProUGUI txtTextScreen;
    bool controle;
    GameObject Language;

    // Start is called before the first frame update
    void Start()
    {
        Language = GameObject.Find("Language");
    }

    // Update is called once per frame
    void Update()
    {

        if (!controle)
        {
            for (int a = 0; a < 5; a++)
            {
                LocalizationManager.instance.SetLang(Language.GetComponent<Language>().language);

                txtTextScreen.text = LocalizationManager.instance.GetWord("Tap").ToString();
            }
            // This flag is never reset, so a later language change does not reach the label.
            controle = true;
        }

    }
}
