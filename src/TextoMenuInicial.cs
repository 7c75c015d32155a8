/*
 * Sets the start menu's upgrade, game and credits button labels once from the shared localization
 * manager, using the language held by the scene object named "Language" that Start looks up.
 */
using UnityEngine;
using TMPro;

public class TextoMenuInicial : MonoBehaviour
{
	
	[Header("Menu inicial")]
	public TextMeshProUGUI txtButtonUpagrade;
	public TextMeshProUGUI txtButtonGame;
	public TextMeshProUGUI txtButtonCreditos;
	
	
    GameObject Language;
	
	bool controle;

    // Start is called before the first frame update
    void Start()
    {
        // Update needs this object to exist and to carry a Language component, since
        // GameObject.Find returns null when no object has that name.
        Language = GameObject.Find("Language");

    }

	// Update is called once per frame
		void Update ()
		{
			if (!controle)
			{
				for (int a = 0; a < 5; a++)
				{
					// SetLang must run before the GetWord calls so that the words come back in the
					// chosen language.
					LocalizationManager.instance.SetLang(Language.GetComponent<Language>().language);

					txtButtonUpagrade.text = LocalizationManager.instance.GetWord("Upgrade").ToString();
					txtButtonGame.text = LocalizationManager.instance.GetWord("Game").ToString();
					txtButtonCreditos.text = LocalizationManager.instance.GetWord("Credits").ToString();
				}
				controle = true;
			}

		}
}
