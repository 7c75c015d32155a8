/*
 * Fills the upgrade screen's ship section labels (title, energy, speed, collision damage and
 * level) once from the shared localization manager. Start finds the scene object named "Language",
 * and the first Update passes its language to the manager before the words are read.
 */
using UnityEngine;
using TMPro;

public class TextoUpgrade : MonoBehaviour
{
	
	public TextMeshProUGUI txtSpaceShips;
	public TextMeshProUGUI txtWeapons;
	public TextMeshProUGUI txtPowerUps;

	public TextMeshProUGUI txtEnergiaNave;
	public TextMeshProUGUI txtSpeedNave;
	public TextMeshProUGUI txtDanoNave;
	public TextMeshProUGUI txtLevelNave;

	public TextMeshProUGUI txtDanoWeapom;
	public TextMeshProUGUI txtLevelWeapom;

    bool controle;
    GameObject Language;

    void Start()
    {
        Language = GameObject.Find("Language");
    }

	// Update is called once per frame
		void Update ()
		{

			if (!controle)
			{
				for (int a = 0; a < 5; a++)
				{
					// Setting the language first makes every GetWord call below return text in
					// that language.
					LocalizationManager.instance.SetLang(Language.GetComponent<Language>().language);

					txtSpaceShips.text = LocalizationManager.instance.GetWord("SpaceShips").ToString();

					txtEnergiaNave.text = LocalizationManager.instance.GetWord("Energy").ToString();
					txtSpeedNave.text = LocalizationManager.instance.GetWord("Speed").ToString();
					txtDanoNave.text = LocalizationManager.instance.GetWord("DamageCol").ToString();
					txtLevelNave.text = LocalizationManager.instance.GetWord("Level").ToString();

				}
				// Once this is true the block is skipped on every later frame, so the labels keep
				// their first text.
				controle = true;
			}
		}
}
