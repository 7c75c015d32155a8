/*
 * Fills and shows one reusable modal panel for buying or upgrading any of ten ships. MessageBox
 * opens the panel, reloads the localized labels and writes the player's coin balance. It then
 * chooses the button callbacks and the Info and price texts from the message type, the ship key
 * and, for upgrades, the ship's saved level. Prices come from the ArmoryManager component, and
 * levels and coins come from SaveLoadData; both are found by name in Awake, so Awake must run
 * before MessageBox is called. Each button press runs the caller's callback and then hides the
 * panel.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Callers reach this through Instance, and the named scene objects it reads must be active when
/// Awake runs, because GameObject.Find skips inactive ones.
/// </summary>
public class ModalUpgradesManager : MonoBehaviour
{
	/// <summary>
	/// Receives the title string passed to MessageBox, which writes it last on every call.
	/// </summary>
	public TextMeshProUGUI Title;
	/// <summary>
	/// Shows the localized Disponivel label followed by the saved coin count.
	/// </summary>
	public TextMeshProUGUI coins;
	/// <summary>
	/// Price line: cleared on each call, then set to the unlock price, the next upgrade price or
	/// the max-level message.
	/// </summary>
	public TextMeshProUGUI valorUpgrade;
	/// <summary>
	/// Ship description; in upgrade mode the next cannon text is appended after " - ".
	/// </summary>
	public TextMeshProUGUI Info;

	/// <summary>
	/// Confirm button, labelled OK in upgrade mode and Yes in unlock mode.
	/// </summary>
	public Button Button1;
	/// <summary>
	/// Hidden in both message types, with its listeners removed.
	/// </summary>
	public Button Button2;
	/// <summary>
	/// Cancel button, wired to CancelEvent and then ClosePanel.
	/// </summary>
	public Button Button3;

	/// <summary>
	/// Root of the panel; MessageBox shows it and ClosePanel hides it.
	/// </summary>
	public GameObject ModalPanelObject;
	/// <summary>
	/// Static cache shared by every caller of Instance and filled lazily on first use.
	/// </summary>
	private static ModalUpgradesManager MainModalPanel;
	GameObject generalManager;
	/// <summary>
	/// Its Language component supplies the language value passed to LocalizationManager before any
	/// word lookup.
	/// </summary>
	GameObject Language;
	GameObject scrollViewControl;
	/// <summary>
	/// Holds SaveLoadData, the source of the coin count and each ship's level.
	/// </summary>
	GameObject saveLoad;
	/// <summary>
	/// Holds ArmoryManager, the source of the unlock and upgrade prices.
	/// </summary>
	GameObject armoryManager;

	/// <summary>
	/// Localized labels that MessageBox stores; they are refreshed on every call, so a language
	/// change shows up the next time the panel opens.
	/// </summary>
	string txtEnergia;
	string txtDano;
	string txtUpgrade;
	string txtVelocidade;
	string txtDuration;
	string txtAreaAfetada;
	string txtEnergiaExtra;
	string txtProjeteisGerados;
	string txtDisponivel;
	/// <summary>
	/// Per-ship descriptions chosen by the number in the Type string; for example, spaceship7 uses
	/// txtInfoNave7.
	/// </summary>
	string txtInfoNave1;
	/// <summary>
	/// Cannon texts appended to the description: InfoCanhao2 at level 0 and InfoCanhao3 at level 1.
	/// </summary>
	string txtInfoCanhao2;
	string txtInfoCanhao3;
	string txtInfoNave2;
	string txtInfoNave3;
	string txtInfoNave4;
	string txtInfoNave5;
	string txtInfoNave6;
	string txtInfoNave7;
	string txtInfoNave8;
	string txtInfoNave9;
	string txtInfoNave10;

	/// <summary>
	/// Returns the cached panel and searches the scene only when the cache is empty or points to a
	/// destroyed object, since Unity's object truth test treats a destroyed object as false.
	/// FindObjectOfType sees only active objects; if none is found, the error is logged and null is
	/// returned, so callers must check the result.
	/// </summary>
	public static ModalUpgradesManager Instance ()
	{
		if (!MainModalPanel)
		{
			MainModalPanel = FindObjectOfType (typeof(ModalUpgradesManager)) as ModalUpgradesManager;
			if (!MainModalPanel)
			{
				Debug.LogError ("There needs to be one active ModalPanel script on a GameObject in your scene.");
			}
		}
		return MainModalPanel;
	}

	/// <summary>
	/// Looks up the shared scene objects once, by exact name. Any that are missing or inactive stay
	/// null, and MessageBox then throws when it calls GetComponent on them.
	/// </summary>
	private void Awake ()
	{
		generalManager = GameObject.Find ("GeneralManager");
		Language = GameObject.Find ("Language");
		scrollViewControl = GameObject.Find ("ScrollViewContol");
		saveLoad = GameObject.Find ("SaveLoad");
		armoryManager = GameObject.Find ("ArmoryManager");
	}

	/// <summary>
	/// Type is matched exactly against spaceship1 to spaceship10, and MessageType against
	/// UpgradeSpaceShip or LiberaSpaceShip. Any other MessageType only refreshes the coin line and
	/// the title, so buttons and texts keep whatever the previous call set.
	/// </summary>
	public void MessageBox (string Title, string Question, string Type, UnityAction YesEvent, UnityAction NoEvent, UnityAction CancelEvent, UnityAction OkEvent, string MessageType)
	{
		// Shown first; the panel stays visible until a button press runs ClosePanel.
		ModalPanelObject.SetActive (true);

		// Each pass sets the same language and reads the same keys, so when the loop ends the
		// fields hold the strings from its last pass.
		for (int i = 0; i < 5; i++)
		{
			// The language must be set before any GetWord call so that every lookup returns text
			// in the player's chosen language.
			LocalizationManager.instance.SetLang (Language.GetComponent<Language> ().language);
			this.txtEnergia = LocalizationManager.instance.GetWord ("Energy").ToString ();
			this.txtDano = LocalizationManager.instance.GetWord ("Damage").ToString ();
			this.txtUpgrade = LocalizationManager.instance.GetWord ("Upgrade2").ToString ();
			this.txtVelocidade = LocalizationManager.instance.GetWord ("Speed").ToString ();
			this.txtDisponivel = LocalizationManager.instance.GetWord ("Disponivel").ToString ();

			// Ship 1's description key, followed by the two cannon texts that every ship shares in
			// upgrade mode.
			this.txtInfoNave1 = LocalizationManager.instance.GetWord ("InfoNave1").ToString ();
			this.txtInfoCanhao2 = LocalizationManager.instance.GetWord ("InfoCanhao2").ToString ();
			this.txtInfoCanhao3 = LocalizationManager.instance.GetWord ("InfoCanhao3").ToString ();

			this.txtInfoNave2 = LocalizationManager.instance.GetWord ("InfoNave2").ToString ();
			this.txtInfoNave3 = LocalizationManager.instance.GetWord ("InfoNave3").ToString ();
			this.txtInfoNave4 = LocalizationManager.instance.GetWord ("InfoNave4").ToString ();
			this.txtInfoNave5 = LocalizationManager.instance.GetWord ("InfoNave5").ToString ();
			this.txtInfoNave6 = LocalizationManager.instance.GetWord ("InfoNave6").ToString ();
			this.txtInfoNave7 = LocalizationManager.instance.GetWord ("InfoNave7").ToString ();
			this.txtInfoNave8 = LocalizationManager.instance.GetWord ("InfoNave8").ToString ();
			this.txtInfoNave9 = LocalizationManager.instance.GetWord ("InfoNave9").ToString ();
			this.txtInfoNave10 = LocalizationManager.instance.GetWord ("InfoNave10").ToString ();

			this.txtDuration = LocalizationManager.instance.GetWord ("Duration").ToString ();
			this.txtAreaAfetada = LocalizationManager.instance.GetWord ("AreaAfetada").ToString ();
			this.txtEnergiaExtra = LocalizationManager.instance.GetWord ("EnergiaExtra").ToString ();
			this.txtProjeteisGerados = LocalizationManager.instance.GetWord ("ProjeteisGerados").ToString ();	
		}

		// Example: with 1200 saved coins, the line reads the Disponivel word, a space, then 1200.
		this.coins.text = this.txtDisponivel + " " + saveLoad.GetComponent<SaveLoadData> ().coins.ToString ();

		// Upgrade mode: OK confirms, Cancel backs out, and the price shown depends on the ship's
		// current level.
		if (MessageType == "UpgradeSpaceShip")
		{
			// Clearing first is needed because the panel is reused; without it, callbacks from
			// earlier openings would pile up and fire again. RemoveAllListeners affects only
			// listeners added from code, not those set in the Inspector.
			Button1.onClick.RemoveAllListeners ();
			Button1.onClick.AddListener (OkEvent);
			// Added after OkEvent, so the caller's handler runs before the panel hides.
			Button1.onClick.AddListener (ClosePanel);
			Button1.GetComponentInChildren<TextMeshProUGUI> ().text = "OK";

			// Button2 is hidden, but its listeners are cleared as well so no old callback stays
			// attached.
			Button2.onClick.RemoveAllListeners ();

			Button3.onClick.RemoveAllListeners ();
			Button3.onClick.AddListener (CancelEvent);
			Button3.onClick.AddListener (ClosePanel);
			Button3.GetComponentInChildren<TextMeshProUGUI> ().text = "Cancel";

			Button1.gameObject.SetActive (true);
			Button2.gameObject.SetActive (false);
			Button3.gameObject.SetActive (true);

			// Reset so that a Type matching no ship, or a level outside 0 to 2, shows no price
			// instead of the previous one.
			this.valorUpgrade.text = string.Empty;
			// The ten Type checks are separate ifs, but the strings are all different, so at most
			// one block runs.
			if (Type == "spaceship1")
			{
				// The level picks the next purchase: level n shows the price of upgrade n+1.
				// Example: at level 1, Info becomes the ship 1 text, " - ", then the cannon 3
				// text, and the price line becomes the Upgrade2 word plus " $500" when
				// Custo_upgrade2_nave1 is 500.
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip1)
				{
					// Level 0: the next step is the first upgrade, described with the second
					// cannon text.
					case 0:
						{
							this.Info.text = txtInfoNave1 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave1.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave1 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave1.ToString ();
							break;
						}
					// Level 2 is the top, so Info shows the ship's text alone and the price line
					// shows the localized max-level message instead of a cost.
					case 2:
						{
							this.Info.text = txtInfoNave1;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					// Any other level falls through, and the price stays empty from the reset
					// above.
					default:
						{
							break;
						}
				}
			}
			// Ship 2 uses the same level mapping with LevelSpaceShip2 and the nave2 prices.
			if (Type == "spaceship2")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip2)
				{
					case 0:
						{
							this.Info.text = txtInfoNave2 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave2.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave2 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave2.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave2;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 3 uses the same mapping with LevelSpaceShip3 and the nave3 prices.
			if (Type == "spaceship3")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip3)
				{
					case 0:
						{
							this.Info.text = txtInfoNave3 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave3.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave3 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave3.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave3;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 4 uses the same mapping with LevelSpaceShip4 and the nave4 prices.
			if (Type == "spaceship4")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip4)
				{
					case 0:
						{
							this.Info.text = txtInfoNave4 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave4.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave4 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave4.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave4;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 5 uses the same mapping with LevelSpaceShip5 and the nave5 prices.
			if (Type == "spaceship5")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip5)
				{
					case 0:
						{
							this.Info.text = txtInfoNave5 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave5.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave5 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave5.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave5;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 6 uses the same mapping with LevelSpaceShip6 and the nave6 prices.
			if (Type == "spaceship6")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip6)
				{
					case 0:
						{
							this.Info.text = txtInfoNave6 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave6.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave6 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave6.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave6;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}					
				}
			}
			// Ship 7 uses the same mapping with LevelSpaceShip7 and the nave7 prices.
			if (Type == "spaceship7")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip7)
				{
					case 0:
						{
							this.Info.text = txtInfoNave7 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave7.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave7 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave7.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave7;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 8 uses the same mapping with LevelSpaceShip8 and the nave8 prices.
			if (Type == "spaceship8")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip8)
				{
					case 0:
						{
							this.Info.text = txtInfoNave8 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave8.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave8 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave8.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave8;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 9 uses the same mapping with LevelSpaceShip9 and the nave9 prices.
			if (Type == "spaceship9")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip9)
				{
					case 0:
						{
							this.Info.text = txtInfoNave9 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave9.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave9 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave9.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave9;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}
			// Ship 10 uses the same mapping with LevelSpaceShip10 and the nave10 prices.
			if (Type == "spaceship10")
			{
				switch (saveLoad.GetComponent<SaveLoadData> ().LevelSpaceShip10)
				{
					case 0:
						{
							this.Info.text = txtInfoNave10 + " - " + txtInfoCanhao2;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade1_nave10.ToString ();
							break;
						}
					case 1:
						{
							this.Info.text = txtInfoNave10 + " - " + txtInfoCanhao3;
							this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().Custo_upgrade2_nave10.ToString ();
							break;
						}
					case 2:
						{
							this.Info.text = txtInfoNave10;
							this.valorUpgrade.text = LocalizationManager.instance.GetWord ("NaveMaxLevel").ToString ();
							break;
						}
					default:
						{
							break;
						}
				}
			}

		}

		// Unlock mode: Yes buys the ship, Cancel backs out, and the line shows the one-off unlock
		// price with no level check.
		if (MessageType == "LiberaSpaceShip")
		{
			Button1.onClick.RemoveAllListeners ();
			// YesEvent is wired here, while OkEvent is wired only in upgrade mode.
			Button1.onClick.AddListener (YesEvent);
			Button1.onClick.AddListener (ClosePanel);
			Button1.GetComponentInChildren<TextMeshProUGUI> ().text = "Yes";

			Button2.onClick.RemoveAllListeners ();

			Button3.onClick.RemoveAllListeners ();
			Button3.onClick.AddListener (CancelEvent);
			Button3.onClick.AddListener (ClosePanel);
			Button3.GetComponentInChildren<TextMeshProUGUI> ().text = "Cancel";

			Button1.gameObject.SetActive (true);
			Button2.gameObject.SetActive (false);
			Button3.gameObject.SetActive (true);

			// Cleared so that an unknown Type leaves no price from an earlier opening.
			this.valorUpgrade.text = string.Empty;

			// The unlock price comes from the matching custo_liberar field and uses the same
			// Upgrade2 label as upgrades; Info shows only the ship description.
			if (Type == "spaceship1")
			{
				this.Info.text = txtInfoNave1;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave1.ToString ();
			}
			// Ship 2 reads custo_liberar_nave2, and each later block follows the same pattern with
			// its own number.
			if (Type == "spaceship2")
			{
				this.Info.text = txtInfoNave2;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave2.ToString ();
			}
			if (Type == "spaceship3")
			{
				this.Info.text = txtInfoNave3;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave3.ToString ();
			}
			if (Type == "spaceship4")
			{
				this.Info.text = txtInfoNave4;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave4.ToString ();
			}
			if (Type == "spaceship5")
			{
				this.Info.text = txtInfoNave5;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave5.ToString ();
			}
			if (Type == "spaceship6")
			{
				this.Info.text = txtInfoNave6;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave6.ToString ();
			}
			if (Type == "spaceship7")
			{
				this.Info.text = txtInfoNave7;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave7.ToString ();
			}
			if (Type == "spaceship8")
			{
				this.Info.text = txtInfoNave8;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave8.ToString ();
			}
			if (Type == "spaceship9")
			{
				this.Info.text = txtInfoNave9;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave9.ToString ();
			}
			if (Type == "spaceship10")
			{
				this.Info.text = txtInfoNave10;
				this.valorUpgrade.text = txtUpgrade + " $" + armoryManager.GetComponent<ArmoryManager> ().custo_liberar_nave10.ToString ();
			}

		}	

		// The parameter shadows the Title field, hence this.Title; it is written for every
		// MessageType, including unrecognized ones.
		this.Title.text = Title;
	}

	/// <summary>
	/// Added as a listener after each caller callback; it hides the panel root without clearing
	/// texts or listeners, which the next MessageBox call replaces.
	/// </summary>
	void ClosePanel ()
	{
		ModalPanelObject.SetActive (false);
	}
}
