/*
 * Runs the ship selection and upgrade screen. Start copies unlock and upgrade prices from the
 * ArmoryManager object and per-ship levels from SaveLoadData, then paints ten ship buttons, the
 * selected-ship preview and its stats. Button handlers spend SaveLoadData.coins to unlock a ship,
 * step it through three sprite variants, or raise shot rate and damage, and they call Save after
 * each purchase. Update refreshes labels every frame and runs a rewarded-video round of up to five
 * random bonuses, followed by a 300-second lock. The selected ship is a string like "nave3_2" in
 * current_spaceship, and most methods branch on it and on the cached LevelSpaceShipN fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
/// <summary>
/// Every public field is an Inspector reference to a scene button, label or sprite. The methods
/// only swap sprites and text on these objects. The one exception is CoinsInsuficiente, which
/// creates clones of the message label.
/// </summary>
public class ScrollViewControl : MonoBehaviour
{
    /// <summary>
    /// One button per ship. Only the Image sprite on each button is changed here. SetSpaceShipN and
    /// UpNave set it from the ship's level, and ShowStats sets it again for ships 2 to 10 while
    /// that ship is the selected one.
    /// </summary>
    public Button SpaceShip1;
	public Button SpaceShip2;
	public Button SpaceShip3;
	public Button SpaceShip4;
	public Button SpaceShip5;
	public Button SpaceShip6;
	public Button SpaceShip7;
	public Button SpaceShip8;
	public Button SpaceShip9;
	public Button SpaceShip10;
	public TextMeshProUGUI coins;
	public TextMeshProUGUI time;
	/// <summary>
	/// Three sprites per ship. The _1, _2 and _3 suffix matches the last part of the
	/// current_spaceship string, so SetAtual maps "naveN_K" to imgSpaceShipN_K. UpNave moves a ship
	/// from _1 to _2 to _3 as its level goes from 0 to 1 to 2.
	/// </summary>
	public Sprite imgSpaceShip1_1;
	public Sprite imgSpaceShip1_2;
	public Sprite imgSpaceShip1_3;
	public Sprite imgSpaceShip2_1;
	public Sprite imgSpaceShip2_2;
	public Sprite imgSpaceShip2_3;
	public Sprite imgSpaceShip3_1;
	public Sprite imgSpaceShip3_2;
	public Sprite imgSpaceShip3_3;
	public Sprite imgSpaceShip4_1;
	public Sprite imgSpaceShip4_2;
	public Sprite imgSpaceShip4_3;
	public Sprite imgSpaceShip5_1;
	public Sprite imgSpaceShip5_2;
	public Sprite imgSpaceShip5_3;
	public Sprite imgSpaceShip6_1;
	public Sprite imgSpaceShip6_2;
	public Sprite imgSpaceShip6_3;
	public Sprite imgSpaceShip7_1;
	public Sprite imgSpaceShip7_2;
	public Sprite imgSpaceShip7_3;
	public Sprite imgSpaceShip8_1;
	public Sprite imgSpaceShip8_2;
	public Sprite imgSpaceShip8_3;
	public Sprite imgSpaceShip9_1;
	public Sprite imgSpaceShip9_2;
	public Sprite imgSpaceShip9_3;
	public Sprite imgSpaceShip10_1;
	public Sprite imgSpaceShip10_2;
	public Sprite imgSpaceShip10_3;
	/// <summary>
	/// Shown on a ship's button in place of its level sprite while the matching Liberado_SpaceshipN
	/// flag in SaveLoadData is false.
	/// </summary>
	public Sprite imgSpaceShip1PB;
	public Sprite imgSpaceShip2PB;
	public Sprite imgSpaceShip3PB;
	public Sprite imgSpaceShip4PB;
	public Sprite imgSpaceShip5PB;
	public Sprite imgSpaceShip6PB;
	public Sprite imgSpaceShip7PB;
	public Sprite imgSpaceShip8PB;
	public Sprite imgSpaceShip9PB;
	public Sprite imgSpaceShip10PB;
	/// <summary>
	/// Large preview of the selected ship. Only SetAtual writes its sprite, and it falls back to
	/// imgSpaceShip1_1 when current_spaceship is not one of the thirty known strings.
	/// </summary>
	public Image AtualSpaceShip;
	public Image AtualArma;
	/// <summary>
	/// Stat labels for the selected ship. ShowStats fills energy and level for every ship, but it
	/// writes speed and damage only for ships 1 to 3.
	/// </summary>
	public TextMeshProUGUI SpaceShipEnergyTxt;
	public TextMeshProUGUI SpaceShipSpeedTxt;
	public TextMeshProUGUI SpaceShipDanoTxt;
	public TextMeshProUGUI SpaceShipLevelTxt;
	/// <summary>
	/// Holds the price of the selected ship's next variant upgrade, or "Max". ExibeValorUpgrade
	/// rebuilds it every time SetAtual runs.
	/// </summary>
	public TextMeshProUGUI VlUpgradeNave;
	/// <summary>
	/// Unlock price labels for ships 2 to 10; ship 1 has no such label. While a ship is locked,
	/// SetSpaceShipN shows "$" followed by custo_liberar_naveN, and it empties the label once the
	/// ship is unlocked.
	/// </summary>
	public TextMeshProUGUI VlLiberarNave2;
	public TextMeshProUGUI VlLiberarNave3;
	public TextMeshProUGUI VlLiberarNave4;
	public TextMeshProUGUI VlLiberarNave5;
	public TextMeshProUGUI VlLiberarNave6;
	public TextMeshProUGUI VlLiberarNave7;
	public TextMeshProUGUI VlLiberarNave8;
	public TextMeshProUGUI VlLiberarNave9;
	public TextMeshProUGUI VlLiberarNave10;
	public TextMeshProUGUI dano;
	public System.DateTime starttime;
	public Text level;
	/// <summary>
	/// Template label cloned by CoinsInsuficiente on each failed purchase. Start writes the
	/// localized "Insuficiente" word into it, so every clone carries that text and the template's
	/// scale.
	/// </summary>
	public TextMeshProUGUI coinsinsuficient;
	public GameObject pontos;
	/// <summary>
	/// Canvas under the object tagged "canvas". It is looked up again on every CoinsInsuficiente
	/// call rather than kept from Start.
	/// </summary>
	Canvas EscCan;
	public TextMeshProUGUI textotirossegundo;
	public TextMeshProUGUI textodano;
	/// <summary>
	/// Purchase button captions that Update rewrites every frame. Each holds the localized label,
	/// then " $$ ", then the price that UpTimeShoot or UpDano will charge on the next press.
	/// </summary>
	public TextMeshProUGUI textoBtnUpTiros;
	public TextMeshProUGUI textoBtnUpDano;

	/// <summary>
	/// Public entry point that only forwards to the AdsManager singleton's Particula method.
	/// </summary>
	public void moeda() {
		AdsManager.instance.Particula();
	}

	/// <summary>
	/// Reward button. DefineBonus shows it when an ad network reports a video ready. VideoReward
	/// hides it, and so does the five-bonus limit check in Update.
	/// </summary>
	public Button botaoReward; 
    public TextMeshProUGUI valorVideo;
	/// <summary>
	/// True while a bonus offer is posted and not yet watched. It keeps Update from calling
	/// DefineBonus again, which would otherwise pick a new random valor_bonus on every frame and
	/// change the shown amount under the player.
	/// </summary>
	bool novo_video;
	public TextMeshProUGUI tempoNovoVideo;
    /// <summary>
    /// Lock length in seconds, measured from SaveLoadData.UltimoAnuncio. With 300, a new bonus
    /// round opens five minutes after the last one was closed.
    /// </summary>
    int tempo_entre_bonus = 300;
    /// <summary>
    /// Videos allowed per round, compared with SaveLoadData.quantidade_bonus_visto. Once the count
    /// reaches 5, Update closes the round and starts the lock.
    /// </summary>
    int max_bonus = 5;
    float secondsCount;
    int minuteCount;
    int hourCount;
    public int total_time;
    /// <summary>
    /// True while a bonus round is open. Update sets it when the lock has run out and clears it
    /// once max_bonus videos have been counted. No offer is posted while it is false.
    /// </summary>
    bool iniciou;
    /// <summary>
    /// When true, Update calls UpdateTimerVideo every frame so the countdown label keeps ticking.
    /// </summary>
    bool exibe_texto;
    /// <summary>
    /// Found by name in Start. All persistent progress goes through its SaveLoadData component:
    /// coins, levels, unlock flags, current ship and the bonus counters. Every handler therefore
    /// depends on Start having run first.
    /// </summary>
    GameObject saveload;
	GameObject generalManager;
	/// <summary>
	/// Source of prices and base stats. Prices are copied once in Start, while ShowStats reads
	/// energy, speed and collision damage from it live on each call.
	/// </summary>
	GameObject ArmoryManager;
	public GameObject modal;
	/// <summary>
	/// Found by name in Start only to read the language setting handed to LocalizationManager.
	/// </summary>
	GameObject Language;

	/// <summary>
	/// Copies of ArmoryManager's upgrade prices, taken once in Start. For each ship, upgrade1 is
	/// charged when its level goes from 0 to 1 and upgrade2 when it goes from 1 to 2. Later changes
	/// on ArmoryManager are not seen until Start runs again.
	/// </summary>
	int Custo_upgrade1_nave1;
	int Custo_upgrade2_nave1;
	int Custo_upgrade1_nave2;
	int Custo_upgrade2_nave2;
	int Custo_upgrade1_nave3;
	int Custo_upgrade2_nave3;
	int Custo_upgrade1_nave4;
	int Custo_upgrade2_nave4;
	int Custo_upgrade1_nave5;
	int Custo_upgrade2_nave5;
	int Custo_upgrade1_nave6;
	int Custo_upgrade2_nave6;
	int Custo_upgrade1_nave7;
	int Custo_upgrade2_nave7;
	int Custo_upgrade1_nave8;
	int Custo_upgrade2_nave8;
	int Custo_upgrade1_nave9;
	int Custo_upgrade2_nave9;
	int Custo_upgrade1_nave10;
	int Custo_upgrade2_nave10;
	/// <summary>
	/// Unlock prices copied from ArmoryManager in Start. UpNaveN charges them and SetSpaceShipN
	/// shows them on the locked buttons. The ship 1 price is charged only if ship 1 is locked, and
	/// Zera always leaves ship 1 unlocked.
	/// </summary>
	int custo_liberar_nave1;
	int custo_liberar_nave2;
	int custo_liberar_nave3;
	int custo_liberar_nave4;
	int custo_liberar_nave5;
	int custo_liberar_nave6;
	int custo_liberar_nave7;
	int custo_liberar_nave8;
	int custo_liberar_nave9;
	int custo_liberar_nave10;
	/// <summary>
	/// Local copies of SaveLoadData.LevelSpaceShipN. SetSpaceShipN, ShowStats, ExibeValorUpgrade
	/// and UpNave read these copies, while UpNaveN reads the saved value directly. Any code that
	/// changes a level therefore has to write both, as UpNave and Zera do.
	/// </summary>
	int LevelSpaceShip1;
	int LevelSpaceShip2;
	int LevelSpaceShip3;
	int LevelSpaceShip4;
	int LevelSpaceShip5;
	int LevelSpaceShip6;
	int LevelSpaceShip7;
	int LevelSpaceShip8;
	int LevelSpaceShip9;
	int LevelSpaceShip10;
	/// <summary>
	/// Ad network chosen by Update for the posted offer, "Admob" or "UnityAds". VideoReward plays
	/// the matching network and sets this back to empty.
	/// </summary>
	string ads;
    /// <summary>
    /// Bonus coins for the posted offer. DefineBonus picks it, and VideoReward hands it to
    /// AdsManager.reward when it requests the video.
    /// </summary>
    int valor_bonus;
	/// <summary>
	/// Snapshot of SaveLoadData.quantidade_bonus_visto that Update takes each frame. DefineBonus
	/// and the round-closing check read it.
	/// </summary>
	int quantidade_bonus;

	/// <summary>
	/// Unity calls this once before the first Update. The lookups by name come first because every
	/// later line reads through saveload or ArmoryManager. If either object is absent from the
	/// scene, the first GetComponent call on it throws and the rest of Start does not run.
	/// </summary>
	void Start()
	{
        starttime = System.DateTime.Now;
        saveload = GameObject.Find("SaveLoad");
		ArmoryManager = GameObject.Find("ArmoryManager");
        // Sets the global time scale back to normal speed. This setting stays in effect for later
        // scenes until something changes it.
        Time.timeScale = 1f;

		// Each price is copied once here. The costs shown and charged on this screen stay fixed
		// for as long as this component lives.
		Custo_upgrade1_nave1 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave1;
		Custo_upgrade2_nave1 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave1;
		Custo_upgrade1_nave2 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave2;
		Custo_upgrade2_nave2 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave2;
		Custo_upgrade1_nave3 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave3;
		Custo_upgrade2_nave3 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave3;
		Custo_upgrade1_nave4 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave4;
		Custo_upgrade2_nave4 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave4;
		Custo_upgrade1_nave5 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave5;
		Custo_upgrade2_nave5 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave5;
		Custo_upgrade1_nave6 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave6;
		Custo_upgrade2_nave6 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave6;
		Custo_upgrade1_nave7 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave7;
		Custo_upgrade2_nave7 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave7;
		Custo_upgrade1_nave8 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave8;
		Custo_upgrade2_nave8 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave8;
		Custo_upgrade1_nave9 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave9;
		Custo_upgrade2_nave9 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave9;
		Custo_upgrade1_nave10 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade1_nave10;
		Custo_upgrade2_nave10 = ArmoryManager.GetComponent<ArmoryManager>().Custo_upgrade2_nave10;
		custo_liberar_nave1 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave1;
		custo_liberar_nave2 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave2;
		custo_liberar_nave3 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave3;
		custo_liberar_nave4 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave4;
		custo_liberar_nave5 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave5;
		custo_liberar_nave6 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave6;
		custo_liberar_nave7 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave7;
		custo_liberar_nave8 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave8;
		custo_liberar_nave9 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave9;
		custo_liberar_nave10 = ArmoryManager.GetComponent<ArmoryManager>().custo_liberar_nave10;

		// Levels are loaded before the SetSpaceShipN calls below because those calls pick sprites
		// from these cached fields, not from SaveLoadData.
		LevelSpaceShip1 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip1;
		LevelSpaceShip2 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip2;
		LevelSpaceShip3 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip3;
		LevelSpaceShip4 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip4;
		LevelSpaceShip5 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip5;
		LevelSpaceShip6 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip6;
		LevelSpaceShip7 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip7;
		LevelSpaceShip8 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip8;
		LevelSpaceShip9 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip9;
		LevelSpaceShip10 = saveload.GetComponent<SaveLoadData>().LevelSpaceShip10;
		// Each SetSpaceShipN paints one button and calls ShowStats. SetAtual then sets the preview
		// and, through ExibeValorUpgrade, the upgrade price, so after this block every ship
		// element matches the save.
		SetSpaceShip1();
		SetSpaceShip2();
		SetSpaceShip3();
		SetSpaceShip4();
		SetSpaceShip5();
		SetSpaceShip6();
		SetSpaceShip7();
		SetSpaceShip8();
		SetSpaceShip9();
		SetSpaceShip10();
		SetPowerUps();
		SetAtual();

		
        
        // Written now so the coin label is correct before the first Update, which rewrites it
        // every frame anyway.
        coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();

        Language = GameObject.Find("Language");
        for (int i = 0; i < 5; i++)
        {
            // Applies the language stored on the Language object to LocalizationManager before any
            // word is read, so the three labels below come out in that language.
            LocalizationManager.instance.SetLang(Language.GetComponent<Language>().language);
            // The template's text is set here, so every clone CoinsInsuficiente makes later shows
            // the localized message without further work.
            coinsinsuficient.text = LocalizationManager.instance.GetWord("Insuficiente").ToString();

            textotirossegundo.text = LocalizationManager.instance.GetWord("TirosSegundo").ToString();
			textodano.text = LocalizationManager.instance.GetWord("DanoPercentual").ToString();
		}
    }

    /// <summary>
    /// Shows the countdown to the next bonus round: tempo_entre_bonus minus the seconds since
    /// UltimoAnuncio, rounded to a whole number and placed after the localized "Recompensa" word.
    /// For example, 120.4 seconds elapsed gives 300 − 120.4 = 179.6, shown as 180. Update calls
    /// this only while exibe_texto is true.
    /// </summary>
    public void UpdateTimerVideo()
    {
        float seconds = System.Convert.ToSingle((tempo_entre_bonus - (System.DateTime.Now - saveload.GetComponent<SaveLoadData>().UltimoAnuncio).TotalSeconds));
        //Atualiza o label contador
        tempoNovoVideo.text = LocalizationManager.instance.GetWord("Recompensa").ToString() + " " + Mathf.RoundToInt(seconds);
    }

    /// <summary>
    /// Runs every frame. It first rewrites the stat and price labels from SaveLoadData, then
    /// advances the bonus cycle. It opens a round when the lock has expired, posts an offer when an
    /// ad is ready, closes the round after max_bonus videos, and refreshes the countdown while it
    /// is visible.
    /// </summary>
    private void Update()
    {
		// These labels are read from SaveLoadData every frame. Changes made by any handler
		// therefore show up on the next frame, including those from UpLevel and UpCoins, which
		// update no label themselves.
		dano.text = saveload.GetComponent<SaveLoadData>().dano.ToString() + " %";
        time.text = saveload.GetComponent<SaveLoadData>().time_shoot.ToString();
		level.text = saveload.GetComponent<SaveLoadData>().level.ToString();
		float d1 = saveload.GetComponent<SaveLoadData>().time_shoot;
		// The shot upgrade price is round(t³ × 0.08) for the current time_shoot t, the same
		// formula UpTimeShoot charges. For example, t = 3 gives 27 × 0.08 = 2.16, shown as 2, and
		// t = 10 gives 80.
		int valor_upgrade_tirossegundo = Mathf.RoundToInt(d1 * d1 * 0.08f * d1);
		textoBtnUpTiros.text = LocalizationManager.instance.GetWord("BtnUpTiros").ToString() + " $$ " + valor_upgrade_tirossegundo.ToString();

		float d = saveload.GetComponent<SaveLoadData>().dano;
        // The damage upgrade price is round(0.029d² − 5.9d + 301), the same formula UpDano
        // charges. For example, d = 100 gives 290 − 590 + 301 = 1, and d = 200 gives 1160 − 1180 +
        // 301 = 281.
        int valor_upgrade_dano = Mathf.RoundToInt((d * d * 0.029f) + (d * -5.9f) + 301);
        textoBtnUpDano.text = LocalizationManager.instance.GetWord("BtnUpDano").ToString() + " $$ " + valor_upgrade_dano.ToString();

		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();

        // Opens a round once more than tempo_entre_bonus seconds have passed since UltimoAnuncio.
        // The !iniciou test makes this run once per round rather than every frame, which would
        // keep zeroing the video count.
        if ((System.DateTime.Now - saveload.GetComponent<SaveLoadData>().UltimoAnuncio).TotalSeconds > tempo_entre_bonus && !iniciou)
        {
			//prepara todo o ciclo...definer o 'terceiro' evento
			iniciou = true;
			exibe_texto = false;
			//O tempo encerrou e o texto deve ser desativado
			tempoNovoVideo.gameObject.SetActive(false);
			// The new round starts with zero videos counted. This reset lives only in memory until
			// the next Save.
			saveload.GetComponent<SaveLoadData>().quantidade_bonus_visto = 0;
		}
        else if (saveload.GetComponent<SaveLoadData>().quantidade_bonus_visto >= max_bonus)
        {
            // Reached when the lock is still running or a round is already open. With max_bonus
            // videos counted, the countdown label stays shown and refreshed each frame until the
            // branch above reopens the round.
            tempoNovoVideo.gameObject.SetActive(true);
            //A contagem está em andamento porque foi visto 5 outros videos
            //Atualiza o texto com o contador
            exibe_texto = true;
        }

		// Taken after the branch above may have zeroed the saved count, so the checks below see
		// the fresh round's value.
		quantidade_bonus = saveload.GetComponent<SaveLoadData>().quantidade_bonus_visto;

		// An offer is posted only inside an open round and only when no offer is already posted.
		// Admob is tested first, so Unity Ads is used only on frames when Admob reports no video.
		if (AdsManager.instance.GetComponent<AdsManager>().status_video_admob && !novo_video && iniciou) {
			ads = "Admob"; //Verificar se existe video do Admob
			DefineBonus();
		} else if (AdsManager.instance.GetComponent<AdsManager>().status_video_unity && !novo_video && iniciou) {
			ads = "UnityAds"; //Verificar se existe video do UnityAds
			DefineBonus();
		}

		// Closes the round once max_bonus videos are counted. It hides the reward button, stamps
		// UltimoAnuncio with the current time and saves, so the 300-second lock holds even after
		// leaving the scene. Trace: the fifth VideoReward makes the count 5, this frame sets
		// iniciou to false, and about 300 seconds later the first branch reopens the round and
		// zeroes the count.
		if (quantidade_bonus >= max_bonus && iniciou) {
			tempoNovoVideo.gameObject.SetActive(true);
            botaoReward.gameObject.SetActive(false);
            saveload.GetComponent<SaveLoadData>().UltimoAnuncio = System.DateTime.Now;
            saveload.GetComponent<SaveLoadData>().Save();
			//Se quantidade chegar ai, preve a variavel para primeira execução de definição de recompensa
			iniciou = false;
            exibe_texto = true;
			
			
		}

        // True from the limit check above or the else-if branch, and false again once the first
        // branch reopens a round.
        if (exibe_texto)
        {
            UpdateTimerVideo();
        }

    }

    /// <summary>
    /// Picks the bonus and posts the offer. Random.Range with int arguments excludes the upper
    /// bound, so valor_bonus falls between 100 and 500. The button is always shown, but novo_video
    /// is set only while fewer than max_bonus videos are counted, that is, when quantidade_bonus is
    /// 0 to 4.
    /// </summary>
    void DefineBonus() {
        valor_bonus = Random.Range(100, 501);
        valorVideo.text = LocalizationManager.instance.GetWord("Recompensa").ToString() + " $" + valor_bonus;
		//Ativa o botao para a pessoa assistir o video
		botaoReward.gameObject.SetActive(true);
		if (quantidade_bonus <= max_bonus - 1) {
			novo_video = true; //exibe novo botao de video.
		}
    }

    /// <summary>
    /// Reward button handler. It hands valor_bonus to AdsManager.reward before requesting the
    /// video, then hides the button. It then clears novo_video so Update may post a new offer with
    /// a fresh random value next frame, and adds one to the saved video count.
    /// </summary>
    public void VideoReward() {
		AdsManager.instance.GetComponent<AdsManager>().reward = valor_bonus; //bonus definido
		// At most one of the two branches runs, because the first one empties ads before the
		// second test.
		if (ads == "Admob") //Verificar se existe video do Admob
		{
			AdsManager.instance.GetComponent<AdsManager>().ShowVideoAdmob(); //Chama o video do Admob
			ads = string.Empty; //Ads volta a ser 'sem video'
		}
		if (ads == "UnityAds") //Verificar se existe video do UnityAds
		{
			AdsManager.instance.GetComponent<AdsManager>().ShowVideoUnityAds(); //Chama o video do UnityAds
			ads = string.Empty; //Ads volta a ser 'sem video'
		}

		botaoReward.gameObject.SetActive(false); //Desativa botão de video
		novo_video = false;
        // The count goes up as soon as the video is requested, whatever the ad call does. The new
        // count reaches the save at the next Save, for example when Update closes the round.
        saveload.GetComponent<SaveLoadData>().quantidade_bonus_visto ++;
	}
	/// <summary>
	/// Buys one step of shot rate. The price comes from time_shoot before it is raised, coins are
	/// deducted only after the coins &gt;= price check, and the change is saved at once. For
	/// example, time_shoot 3 costs 2 coins and becomes 4, and the next step costs round(64 × 0.08)
	/// = 5.
	/// </summary>
	public void UpTimeShoot()
	{
		float d = saveload.GetComponent<SaveLoadData>().time_shoot;
		int valor_upgrade = Mathf.RoundToInt(d*d*0.08f*d);
		if (saveload.GetComponent<SaveLoadData>().coins >= valor_upgrade) {
			saveload.GetComponent<SaveLoadData>().time_shoot += 1;
			saveload.GetComponent<SaveLoadData>().coins -= valor_upgrade;
			saveload.GetComponent<SaveLoadData>().Save();
			coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
		}
		else {
			// When the check fails, nothing is changed or saved; only the message clone appears.
			CoinsInsuficiente();
		}
	}

	/// <summary>
	/// Buys 10 points of damage, using the same check-deduct-save order as UpTimeShoot. For
	/// example, dano 100 costs 1 coin and becomes 110, and the next step costs round(350.9 − 649 +
	/// 301) = round(2.9) = 3.
	/// </summary>
	public void UpDano()
	{
		float d = saveload.GetComponent<SaveLoadData>().dano;
		int valor_upgrade = Mathf.RoundToInt((d*d*0.029f)+(d*-5.9f)+301);
		if (saveload.GetComponent<SaveLoadData>().coins >= valor_upgrade) {
			saveload.GetComponent<SaveLoadData>().dano += 10;
			saveload.GetComponent<SaveLoadData>().coins -= valor_upgrade;
			saveload.GetComponent<SaveLoadData>().Save();
			coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
		}
		else {
			CoinsInsuficiente();
		}
	}

	/// <summary>
	/// Raises the saved level by one and saves, with no coin check. The level label catches up on
	/// the next Update.
	/// </summary>
	public void UpLevel()
	{
		saveload.GetComponent<SaveLoadData>().level += 1;
		saveload.GetComponent<SaveLoadData>().Save();
	}		

	/// <summary>
	/// Adds 10000 coins and saves, with no check. The coin label catches up on the next Update.
	/// </summary>
	public void UpCoins()
	{
		saveload.GetComponent<SaveLoadData>().coins += 10000;
		saveload.GetComponent<SaveLoadData>().Save();
	}		

	/// <summary>
	/// Builds the upgrade price label for the selected ship from the localized "MelhorarNave" word,
	/// " $ " and the cost of the next variant. SetAtual calls this, so LevelSpaceShipN must already
	/// hold the new level when SetAtual runs for the label to move on.
	/// </summary>
	public void ExibeValorUpgrade()
	{
		var SpaceShipAtual = saveload.GetComponent<SaveLoadData>().current_spaceship;

		// If current_spaceship matches none of the ten blocks below, the label keeps only this
		// prefix and shows no price.
		VlUpgradeNave.text = LocalizationManager.instance.GetWord("MelhorarNave").ToString() + " $ ";
//Níveis de upgrade interniveis da nave.
		if (SpaceShipAtual == "nave1_1" || SpaceShipAtual == "nave1_2" || SpaceShipAtual == "nave1_3") {
			if (LevelSpaceShip1 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave1.ToString();
			}
			if (LevelSpaceShip1 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave1.ToString();
			}
			if (LevelSpaceShip1 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave2_1" || SpaceShipAtual == "nave2_2" || SpaceShipAtual == "nave2_3") {
			if (LevelSpaceShip2 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave2.ToString();
			}
			if (LevelSpaceShip2 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave2.ToString();
			}
			if (LevelSpaceShip2 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		// For example, current "nave3_2" with LevelSpaceShip3 = 1 produces the localized word, " $
		// " and Custo_upgrade2_nave3.
		if (SpaceShipAtual == "nave3_1" || SpaceShipAtual == "nave3_2" || SpaceShipAtual == "nave3_3") {
			if (LevelSpaceShip3 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave3.ToString();
			}
			if (LevelSpaceShip3 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave3.ToString();
			}
			if (LevelSpaceShip3 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave4_1" || SpaceShipAtual == "nave4_2" || SpaceShipAtual == "nave4_3") {
			if (LevelSpaceShip4 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave4.ToString();
			}
			if (LevelSpaceShip4 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave4.ToString();
			}
			if (LevelSpaceShip4 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave5_1" || SpaceShipAtual == "nave5_2" || SpaceShipAtual == "nave5_3") {
			if (LevelSpaceShip5 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave5.ToString();
			}
			if (LevelSpaceShip5 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave5.ToString();
			}
			if (LevelSpaceShip5 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave6_1" || SpaceShipAtual == "nave6_2" || SpaceShipAtual == "nave6_3") {
			if (LevelSpaceShip6 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave6.ToString();
			}
			if (LevelSpaceShip6 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave6.ToString();
			}
			if (LevelSpaceShip6 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave7_1" || SpaceShipAtual == "nave7_2" || SpaceShipAtual == "nave7_3") {
			if (LevelSpaceShip7 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave7.ToString();
			}
			if (LevelSpaceShip7 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave7.ToString();
			}
			if (LevelSpaceShip7 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave8_1" || SpaceShipAtual == "nave8_2" || SpaceShipAtual == "nave8_3") {
			if (LevelSpaceShip8 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave8.ToString();
			}
			if (LevelSpaceShip8 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave8.ToString();
			}
			if (LevelSpaceShip8 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		if (SpaceShipAtual == "nave9_1" || SpaceShipAtual == "nave9_2" || SpaceShipAtual == "nave9_3") {
			if (LevelSpaceShip9 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave9.ToString();
			}
			if (LevelSpaceShip9 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave9.ToString();
			}
			if (LevelSpaceShip9 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}

		// Each block compares whole strings, so "nave1_1" never matches a ship 10 block, and at
		// most one block writes to the label in a call.
		if (SpaceShipAtual == "nave10_1" || SpaceShipAtual == "nave10_2" || SpaceShipAtual == "nave10_3") {
			if (LevelSpaceShip10 == 0) {
				VlUpgradeNave.text += Custo_upgrade1_nave10.ToString();
			}
			if (LevelSpaceShip10 == 1) {
				VlUpgradeNave.text += Custo_upgrade2_nave10.ToString();
			}
			if (LevelSpaceShip10 == 2) {
				VlUpgradeNave.text = "Max";
			}
		}
	}
	
	/// <summary>
	/// Shows the not-enough-coins message by cloning the coinsinsuficient label under the scene
	/// canvas. Each failed purchase adds one more clone, and this method removes none of the
	/// earlier ones. When no object is tagged "canvas", or neither it nor its children has a
	/// Canvas, the method only writes a log line.
	/// </summary>
	public void CoinsInsuficiente()
	{
		//Seleciona o canvas
		var canvasObject = GameObject.FindGameObjectWithTag("canvas");				
		//Valida se o canvas existe
		if(null!=canvasObject)
		{

			// GetComponentInChildren also checks the tagged object itself, so the tag can sit on
			// the canvas or on one of its parents.
			EscCan = canvasObject.GetComponentInChildren<Canvas>();
			//Valida se o componente canvas foi encontrado
			if (EscCan == null) {
				Debug.Log("Could not locate Canvas component on " + canvasObject.name);
			}

			else {
				Debug.Log("Achou canvas " + canvasObject.name + "" + EscCan.transform);
				// Instantiate copies the template together with the localized text that Start
				// wrote into it.
				TextMeshProUGUI txt = Instantiate(coinsinsuficient) as TextMeshProUGUI; //Instancia texto
				// SetParent keeps the clone's world position by default. The next line replaces
				// that position.
				txt.transform.SetParent(EscCan.transform); //Determina o texto como filho do canvas
				// Sets the clone's world position, not its anchored position, to (0,0). Where that
				// lands on screen depends on how the canvas is set up.
				txt.transform.position = new Vector2(0, 0); //Centraliza o texto
				// Reparenting with world values kept can change the clone's local scale, so the
				// template's local scale is copied back onto it.
				txt.rectTransform.localScale = coinsinsuficient.rectTransform.localScale * 1; //Define o tamanho
			}
		}
		else
		{
			Debug.Log("CAnvas null");
		}
	}


	// Função de UP nas Naves
	public void UpNave()
	{
		// Upgrades the selected ship by one variant. It finds the block whose three strings
		// include current_spaceship and charges Custo_upgrade1 at level 0 or Custo_upgrade2 at
		// level 1, then returns. At level 2 or above the block does nothing, and a ship string
		// that no block lists falls through with no effect.
		var SpaceShipAtual = saveload.GetComponent<SaveLoadData>().current_spaceship;

//Níveis de upgrade internivel da nave. O valor é retirado da variável se for possível quando conferido.
		if (SpaceShipAtual == "nave1_1" || SpaceShipAtual == "nave1_2" || SpaceShipAtual == "nave1_3") {
			// Trace for level 0 with enough coins: LevelSpaceShip1 goes from 0 to 1, coins drop by
			// Custo_upgrade1_nave1, and both the button and current_spaceship move to the _2
			// variant. The new level is also written into the save before Save runs.
			if (LevelSpaceShip1 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave1) {
					LevelSpaceShip1 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave1;
					SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 = LevelSpaceShip1;
					// SetAtual runs after the level and current_spaceship are updated. The preview
					// therefore shows the new variant, and ExibeValorUpgrade moves the price label
					// on to the next price or to "Max".
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip1 == 1) {
                // Level 1 charges the second price and moves the ship to the _3 variant. The ship
                // then sits at level 2, which ExibeValorUpgrade shows as "Max" and which this
                // method no longer changes.
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave1) {
                    LevelSpaceShip1 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave1;
                    SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 = LevelSpaceShip1;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            // Leaves as soon as a block has matched, so later blocks are not tested in the same
            // call.
            return;
		}

		// Ship 2 follows the same steps. For example, with current "nave2_1", LevelSpaceShip2 = 0
		// and coins below Custo_upgrade1_nave2, no field changes and nothing is saved;
		// CoinsInsuficiente only adds its message.
		if (SpaceShipAtual == "nave2_1" || SpaceShipAtual == "nave2_2" || SpaceShipAtual == "nave2_3") {
			if (LevelSpaceShip2 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave2) {
					LevelSpaceShip2 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave2;
					SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 = LevelSpaceShip2;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip2 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave2) {
                    LevelSpaceShip2 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave2;
                    SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 = LevelSpaceShip2;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave3_1" || SpaceShipAtual == "nave3_2" || SpaceShipAtual == "nave3_3") {
			if (LevelSpaceShip3 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave3) {
					LevelSpaceShip3 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave3;
					SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 = LevelSpaceShip3;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip3 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave3) {
                    LevelSpaceShip3 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave3;
                    SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 = LevelSpaceShip3;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		// For ship 4, a second call after a successful first one finds LevelSpaceShip4 = 1 and
		// current "nave4_2", so it charges Custo_upgrade2_nave4. The deduction cannot push coins
		// below zero because it only follows the coins >= cost check.
		if (SpaceShipAtual == "nave4_1" || SpaceShipAtual == "nave4_2" || SpaceShipAtual == "nave4_3") {
			if (LevelSpaceShip4 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave4) {
					LevelSpaceShip4 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave4;
					SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 = LevelSpaceShip4;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip4 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave4) {
                    LevelSpaceShip4 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave4;
                    SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 = LevelSpaceShip4;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave5_1" || SpaceShipAtual == "nave5_2" || SpaceShipAtual == "nave5_3") {
			if (LevelSpaceShip5 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave5) {
					LevelSpaceShip5 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave5;
					SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 = LevelSpaceShip5;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip5 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave5) {
                    LevelSpaceShip5 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave5;
                    SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 = LevelSpaceShip5;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave6_1" || SpaceShipAtual == "nave6_2" || SpaceShipAtual == "nave6_3") {
			if (LevelSpaceShip6 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave6) {
					LevelSpaceShip6 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave6;
					SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 = LevelSpaceShip6;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip6 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave6) {
                    LevelSpaceShip6 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave6;
                    SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 = LevelSpaceShip6;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave7_1" || SpaceShipAtual == "nave7_2" || SpaceShipAtual == "nave7_3") {
			if (LevelSpaceShip7 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave7) {
					LevelSpaceShip7 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave7;
					SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 = LevelSpaceShip7;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip7 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave7) {
                    LevelSpaceShip7 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave7;
                    SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 = LevelSpaceShip7;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave8_1" || SpaceShipAtual == "nave8_2" || SpaceShipAtual == "nave8_3") {
			if (LevelSpaceShip8 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave8) {
					LevelSpaceShip8 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave8;
					SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 = LevelSpaceShip8;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip8 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave8) {
                    LevelSpaceShip8 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave8;
                    SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 = LevelSpaceShip8;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		if (SpaceShipAtual == "nave9_1" || SpaceShipAtual == "nave9_2" || SpaceShipAtual == "nave9_3") {
			if (LevelSpaceShip9 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave9) {
					LevelSpaceShip9 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave9;
					SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 = LevelSpaceShip9;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip9 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave9) {
                    LevelSpaceShip9 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave9;
                    SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 = LevelSpaceShip9;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}

		// Ship 10 uses the strings "nave10_1" to "nave10_3". The whole-string comparisons keep
		// ship 1's block from ever taking them.
		if (SpaceShipAtual == "nave10_1" || SpaceShipAtual == "nave10_2" || SpaceShipAtual == "nave10_3") {
			if (LevelSpaceShip10 == 0) {
				if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade1_nave10) {
					LevelSpaceShip10 += 1;
					saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade1_nave10;
					SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
					saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_2";
					saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 = LevelSpaceShip10;
					SetAtual();
					saveload.GetComponent<SaveLoadData>().Save();
					coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
					ShowStats();
				}
				else {
					CoinsInsuficiente();
				}
			}
			else if (LevelSpaceShip10 == 1) {
                if (saveload.GetComponent<SaveLoadData>().coins >= Custo_upgrade2_nave10) {
                    LevelSpaceShip10 += 1;
                    saveload.GetComponent<SaveLoadData>().coins -= Custo_upgrade2_nave10;
                    SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_3;
                    saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_3";
                    saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 = LevelSpaceShip10;
                    SetAtual();
                    saveload.GetComponent<SaveLoadData>().Save();
                    coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
                    ShowStats();
                }
                else
                {
					CoinsInsuficiente();
                }
            }
            
            return;
		}
	}
	// Recebe o modal e chama a mesma função de upspaceship do armory
	public void UpNaveModalConfirmation()
	{
		// Looks up the object named "Modal" on every call and asks its ModalUpgrades component to
		// upgrade the selected ship, passing "spaceshipN" where N comes from current_spaceship.
		// The ten tests are whole-string matches, so at most one call is made, and an unmatched
		// string makes none.
		modal = GameObject.Find("Modal");
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave1_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave1_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave1_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship1");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave2_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave2_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave2_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship2");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave3_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave3_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave3_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship3");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave4_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave4_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave4_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship4");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave5_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave5_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave5_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship5");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave6_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave6_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave6_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship6");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave7_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave7_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave7_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship7");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave8_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave8_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave8_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship8");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave9_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave9_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave9_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship9");
		}
		if (saveload.GetComponent<SaveLoadData>().current_spaceship == "nave10_1" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave10_2" || saveload.GetComponent<SaveLoadData>().current_spaceship == "nave10_3") { 
			modal.GetComponent<ModalUpgrades>().UpgradeSpaceShip("spaceship10");
		}
	}

	//Mostra pop up de liberação da nave 1
	public void ModalUpNave1()
	{
		// For a locked ship, the modal found by name takes over through
		// LiberaSpaceShip("spaceship1"). For an unlocked ship, UpNave1 selects it directly and no
		// modal is involved.
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship1 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship1");
		}
		else {
			UpNave1();
		}
	}
	//Logica de upar a nave
	public void UpNave1()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship1 == true) {
			// For an unlocked ship, selecting it sets current_spaceship to the variant for its
			// saved level: 0 gives nave1_1, 1 gives nave1_2 and 2 gives nave1_3. No coins are
			// spent on this path.
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 3) {
				// Levels 3 and 4 select the _2 variant and level 5 the _3 variant. Any other value
				// leaves current_spaceship unchanged, but the refresh and Save below still run.
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_3";
			}
			else {
				//nada
			}
		}
		else {
			// For a locked ship, unlocking costs custo_liberar_nave1. A successful purchase spends
			// it, sets the unlock flag and selects the first variant, and it leaves the saved
			// level as it was.
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave1) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave1;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship1 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_1";
            }
            else
            {
				CoinsInsuficiente();
				// Returning here skips the refresh and Save, so a failed unlock changes nothing in
				// the save or on screen apart from the message.
				return;
            }
            
            }

        // Repaints this ship's button, then the preview, stats and upgrade price for the new
        // selection, then saves and refreshes the coin label.
        SetSpaceShip1();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 2
	public void ModalUpNave2()
	{
		// Ship 2 follows the same split. "Modal" is looked up only on the locked path, so the
		// unlocked path works without that object.
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship2 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship2");
		}
		else {
			UpNave2();
		}
	}
	//Logica de upar a nave
	public void UpNave2()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship2 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_3";
			}
			else {
				//nada
			}
		}
		else {
			// For example, with 500 coins and custo_liberar_nave2 at 300, the purchase leaves 200
			// coins, sets Liberado_Spaceship2 to true and selects "nave2_1". With 299 coins
			// nothing changes.
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave2) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave2;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship2 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave2_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}

		// SetSpaceShip2 now sees the flag as true, so it swaps the PB sprite for the level sprite
		// and empties VlLiberarNave2.
		SetSpaceShip2();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 3
	public void ModalUpNave3()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship3 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship3");
		}
		else {
			UpNave3();
		}
	}
	//Logica de upar a nave
	public void UpNave3()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship3 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave3) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave3;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship3 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave3_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		// SetSpaceShip3 reads the cached LevelSpaceShip3 rather than the saved value tested above.
		// The two agree as long as every level change writes both.
		SetSpaceShip3();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 4
	public void ModalUpNave4()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship4 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship4");
		}
		else {
			UpNave4();
		}
	}
	//Logica de upar a nave
	public void UpNave4()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship4 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave4) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave4;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship4 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave4_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip4();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 5
	public void ModalUpNave5()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship5 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship5");
		}
		else {
			UpNave5();
		}
	}
	//Logica de upar a nave
	public void UpNave5()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship5 == true) {
			// Selecting a ship that is already unlocked still runs the refresh and Save below, so
			// repeated presses only rewrite current_spaceship and save again.
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave5) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave5;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship5 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave5_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip5();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 6
	public void ModalUpNave6()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship6 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship6");
		}
		else {
			UpNave6();
		}
	}
	//Logica de upar a nave
	public void UpNave6()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship6 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave6) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave6;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship6 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave6_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip6();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 7
	public void ModalUpNave7()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship7 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship7");
		}
		else {
			UpNave7();
		}
	}
	//Logica de upar a nave
	public void UpNave7()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship7 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave7) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave7;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship7 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave7_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip7();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 8
	public void ModalUpNave8()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship8 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship8");
		}
		else {
			UpNave8();
		}
	}
	//Logica de upar a nave
	public void UpNave8()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship8 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave8) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave8;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship8 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave8_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip8();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 9
	public void ModalUpNave9()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship9 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship9");
		}
		else {
			UpNave9();
		}
	}
	//Logica de upar a nave
	public void UpNave9()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship9 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_3";
			}
			else {
				//nada
			}
		}
		else {
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave9) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave9;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship9 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave9_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip9();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	//Mostra pop up de liberação da nave 10
	public void ModalUpNave10()
	{
		// Ship 10 uses the same split. The name passed to the modal is "spaceship10", the same
		// form UpNaveModalConfirmation uses.
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship10 == false) {
			modal = GameObject.Find("Modal");
			modal.GetComponent<ModalUpgrades>().LiberaSpaceShip("spaceship10");
		}
		else {
			UpNave10();
		}
	}
	//Logica de upar a nave
	public void UpNave10()
	{
		//Liberado = true significa que a nave já está no inventário!
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship10 == true) {
			if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 0) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_1";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 1) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 2) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_3";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 3) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 4) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_2";
			}
			else if (saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 == 5) {
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_3";
			}
			else {
				//nada
			}
		}
		else {
			// The unlock costs custo_liberar_nave10, which is the same price SetSpaceShip10 shows
			// on the locked button.
			if (saveload.GetComponent<SaveLoadData>().coins >= custo_liberar_nave10) {
				saveload.GetComponent<SaveLoadData>().coins -= custo_liberar_nave10;
				saveload.GetComponent<SaveLoadData>().Liberado_Spaceship10 = true;
				saveload.GetComponent<SaveLoadData>().current_spaceship = "nave10_1";
			}
			else {
				CoinsInsuficiente();
				return;
			}
		}
		SetSpaceShip10();
		SetAtual();
		saveload.GetComponent<SaveLoadData>().Save();
		coins.text = saveload.GetComponent<SaveLoadData>().coins.ToString();
	}

	// Recebe o modal
	public void UpWeapomModalConfirmation()
	{
		// Only stores the object named "Modal" in the modal field; no upgrade starts here.
		modal = GameObject.Find("Modal");
	}

	//Valida que nave está liberado e exibe de acordo com o ID.
	void SetSpaceShip1 ()
	{
		// Paints ship 1's button. For an unlocked ship the sprite follows the cached level: 0
		// gives _1, 1 gives _2, 2 gives _3, 3 gives _2, 4 gives _3, and any other value gives _1.
		// A locked ship gets its PB sprite. Ship 1 has no unlock price label to update.
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship1 == true) {
			switch (LevelSpaceShip1) {
			case 0:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_1;
				break;
			case 1:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_2;
				break;
			case 2:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_3;
				break;
			case 3:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_2;
				break;
			case 4:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_3;
				break;
			default:
				SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1_1;
				break;
			}
		}
		else {
			SpaceShip1.GetComponent<Image>().sprite = imgSpaceShip1PB;
		}
		// ShowStats works from current_spaceship, not from ship 1. When another ship is selected,
		// this call rewrites that ship's stats instead.
		ShowStats();
	}
	void SetSpaceShip2 ()
	{
		// Uses the same sprite mapping as SetSpaceShip1 and also keeps VlLiberarNave2 in step with
		// the unlock flag.
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship2 == true) {
			switch (LevelSpaceShip2) {
			case 0:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_1;
				break;
			case 1:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
				break;
			case 2:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_3;
				break;
			case 3:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
				break;
			case 4:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_3;
				break;
			default:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_1;
				break;
			}
			VlLiberarNave2.text = string.Empty;
		}
		else {
			SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2PB;
			// Shows the price that UpNave2 will charge, for example "$300" when
			// custo_liberar_nave2 is 300.
			VlLiberarNave2.text = "$" + custo_liberar_nave2.ToString();
		}
		// ShowStats runs after the switch above. When ship 2 is the selected one, it sets this
		// button's sprite again with its own mapping, where level 4 gives _2, and that sprite is
		// the one left on screen.
		ShowStats();
	}
	void SetSpaceShip3 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship3 == true) {
			switch (LevelSpaceShip3) {
			case 0:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_1;
				break;
			case 1:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
				break;
			case 2:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_3;
				break;
			case 3:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
				break;
			case 4:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_3;
				break;
			default:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_1;
				break;
			}
			VlLiberarNave3.text = string.Empty;
		}
		else {
			SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3PB;
			VlLiberarNave3.text = "$" + custo_liberar_nave3.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip4 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship4 == true) {
			// Ships 3 to 10 repeat ship 2's logic with their own sprites, unlock flag and price
			// label.
			switch (LevelSpaceShip4) {
			case 0:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_1;
				break;
			case 1:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
				break;
			case 2:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_3;
				break;
			case 3:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
				break;
			case 4:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_3;
				break;
			default:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_1;
				break;
			}
			VlLiberarNave4.text = string.Empty;
		}
		else {
			SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4PB;
			VlLiberarNave4.text = "$" + custo_liberar_nave4.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip5 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship5 == true) {
			switch (LevelSpaceShip5) {
			case 0:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_1;
				break;
			case 1:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
				break;
			case 2:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_3;
				break;
			case 3:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
				break;
			case 4:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_3;
				break;
			default:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_1;
				break;
			}
			VlLiberarNave5.text = string.Empty;
		}
		else {
			SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5PB;
			VlLiberarNave5.text = "$" + custo_liberar_nave5.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip6 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship6 == true) {
			switch (LevelSpaceShip6) {
			case 0:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_1;
				break;
			case 1:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
				break;
			case 2:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_3;
				break;
			case 3:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
				break;
			case 4:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_3;
				break;
			default:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_1;
				break;
			}
			VlLiberarNave6.text = string.Empty;
		}
		else {
			SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6PB;
			VlLiberarNave6.text = "$" + custo_liberar_nave6.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip7 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship7 == true) {
			switch (LevelSpaceShip7) {
			case 0:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_1;
				break;
			case 1:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
				break;
			case 2:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_3;
				break;
			case 3:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
				break;
			case 4:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_3;
				break;
			default:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_1;
				break;
			}
			VlLiberarNave7.text = string.Empty;
		}
		else {
			SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7PB;
			VlLiberarNave7.text = "$" + custo_liberar_nave7.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip8 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship8 == true) {
			switch (LevelSpaceShip8) {
			case 0:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_1;
				break;
			case 1:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
				break;
			case 2:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_3;
				break;
			case 3:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
				break;
			case 4:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_3;
				break;
			default:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_1;
				break;
			}
			VlLiberarNave8.text = string.Empty;
		}
		else {
			SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8PB;
			VlLiberarNave8.text = "$" + custo_liberar_nave8.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip9 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship9 == true) {
			switch (LevelSpaceShip9) {
			case 0:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_1;
				break;
			case 1:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
				break;
			case 2:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_3;
				break;
			case 3:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
				break;
			case 4:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_3;
				break;
			default:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_1;
				break;
			}
			VlLiberarNave9.text = string.Empty;
		}
		else {
			SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9PB;
			VlLiberarNave9.text = "$" + custo_liberar_nave9.ToString();
		}
		ShowStats();
	}
	void SetSpaceShip10 ()
	{
		if (saveload.GetComponent<SaveLoadData>().Liberado_Spaceship10 == true) {
			switch (LevelSpaceShip10) {
			case 0:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_1;
				break;
			case 1:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
				break;
			case 2:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_3;
				break;
			case 3:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
				break;
			case 4:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_3;
				break;
			default:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_1;
				break;
			}
			VlLiberarNave10.text = string.Empty;
		}
		else {
			// A locked ship 10 shows imgSpaceShip10PB with its price. Once Liberado_Spaceship10 is
			// true, the label is emptied.
			SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10PB;
			VlLiberarNave10.text = "$" + custo_liberar_nave10.ToString();
		}
		ShowStats();
	}

	public void SetPowerUps ()
	{
	}
//Exibe no inventário a nave atual
	void SetAtual ()
	{
		// Sets the preview sprite from current_spaceship, with one case per variant string. A null
		// or unknown string falls to default and shows ship 1's first variant, while
		// current_spaceship itself stays unchanged.
		switch (saveload.GetComponent<SaveLoadData>().current_spaceship) {
		case "nave1_1":
			AtualSpaceShip.sprite = imgSpaceShip1_1;
			break;
		case "nave1_2":
			AtualSpaceShip.sprite = imgSpaceShip1_2;
			break;
		case "nave1_3":
			AtualSpaceShip.sprite = imgSpaceShip1_3;
			break;
		case "nave2_1":
			AtualSpaceShip.sprite = imgSpaceShip2_1;
			break;
		case "nave2_2":
			AtualSpaceShip.sprite = imgSpaceShip2_2;
			break;
		case "nave2_3":
			AtualSpaceShip.sprite = imgSpaceShip2_3;
			break;
		case "nave3_1":
			AtualSpaceShip.sprite = imgSpaceShip3_1;
			break;
		case "nave3_2":
			AtualSpaceShip.sprite = imgSpaceShip3_2;
			break;
		case "nave3_3":
			AtualSpaceShip.sprite = imgSpaceShip3_3;
			break;
		case "nave4_1":
			AtualSpaceShip.sprite = imgSpaceShip4_1;
			break;
		case "nave4_2":
			AtualSpaceShip.sprite = imgSpaceShip4_2;
			break;
		case "nave4_3":
			AtualSpaceShip.sprite = imgSpaceShip4_3;
			break;
		case "nave5_1":
			AtualSpaceShip.sprite = imgSpaceShip5_1;
			break;
		case "nave5_2":
			AtualSpaceShip.sprite = imgSpaceShip5_2;
			break;
		case "nave5_3":
			AtualSpaceShip.sprite = imgSpaceShip5_3;
			break;
		case "nave6_1":
			AtualSpaceShip.sprite = imgSpaceShip6_1;
			break;
		case "nave6_2":
			AtualSpaceShip.sprite = imgSpaceShip6_2;
			break;
		case "nave6_3":
			AtualSpaceShip.sprite = imgSpaceShip6_3;
			break;
		case "nave7_1":
			AtualSpaceShip.sprite = imgSpaceShip7_1;
			break;
		case "nave7_2":
			AtualSpaceShip.sprite = imgSpaceShip7_2;
			break;
		case "nave7_3":
			AtualSpaceShip.sprite = imgSpaceShip7_3;
			break;
		case "nave8_1":
			AtualSpaceShip.sprite = imgSpaceShip8_1;
			break;
		case "nave8_2":
			AtualSpaceShip.sprite = imgSpaceShip8_2;
			break;
		case "nave8_3":
			AtualSpaceShip.sprite = imgSpaceShip8_3;
			break;
		case "nave9_1":
			AtualSpaceShip.sprite = imgSpaceShip9_1;
			break;
		case "nave9_2":
			AtualSpaceShip.sprite = imgSpaceShip9_2;
			break;
		case "nave9_3":
			AtualSpaceShip.sprite = imgSpaceShip9_3;
			break;
		case "nave10_1":
			AtualSpaceShip.sprite = imgSpaceShip10_1;
			break;
		case "nave10_2":
			AtualSpaceShip.sprite = imgSpaceShip10_2;
			break;
		case "nave10_3":
			AtualSpaceShip.sprite = imgSpaceShip10_3;
			break;
		default:
			AtualSpaceShip.sprite = imgSpaceShip1_1;
			break;
		}
		// Stats and the upgrade price are refreshed from the same current_spaceship. After
		// changing the selection or a level, callers only need to call SetAtual.
		ShowStats ();
		ExibeValorUpgrade();
	}

	//Traz de volta a cena do jogo
	public void VoltarGame()
	{
		// Loads the scene named "Menu_fases" asynchronously. Nothing is saved here, so only
		// changes already passed to Save carry over.
		SceneManager.LoadSceneAsync("Menu_fases");
	}

	//Zera todos os dados
	public void Zera ()
	{
		// Resets progress to a fresh start and saves it. Ship 1 ends up selected and unlocked at
		// level 0, and every other ship is locked at level 0. Coins become 5, level 1, dano 100,
		// time_shoot 3, nivel_adaptativo 3, and primeira_jogada false. The bonus counters and
		// UltimoAnuncio are left as they were.
		saveload.GetComponent<SaveLoadData>().current_spaceship = "nave1_1";
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip1 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip2 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip3 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip4 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip5 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip6 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip7 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip8 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip9 = 0;
		saveload.GetComponent<SaveLoadData>().LevelSpaceShip10 = 0;
		// Only ship 1 stays unlocked, so the repaint below shows ships 2 to 10 with their PB
		// sprites and unlock prices.
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship1 = true;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship2 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship3 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship4 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship5 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship6 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship7 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship8 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship9 = false;
		saveload.GetComponent<SaveLoadData>().Liberado_Spaceship10 = false;
		saveload.GetComponent<SaveLoadData>().coins = 5;
		saveload.GetComponent<SaveLoadData>().nivel_adaptativo = 3;
		saveload.GetComponent<SaveLoadData>().level = 1;
		saveload.GetComponent<SaveLoadData>().dano = 100;
		saveload.GetComponent<SaveLoadData>().time_shoot = 3f;
		saveload.GetComponent<SaveLoadData>().primeira_jogada = false;
		// The cached levels are reset as well, because the SetSpaceShipN and SetAtual calls below
		// read these fields rather than SaveLoadData.
		LevelSpaceShip1 = 0;
		LevelSpaceShip2 = 0;
		LevelSpaceShip3 = 0;
		LevelSpaceShip4 = 0;
		LevelSpaceShip5 = 0;
		LevelSpaceShip6 = 0;
		LevelSpaceShip7 = 0;
		LevelSpaceShip8 = 0;
		LevelSpaceShip9 = 0;
		LevelSpaceShip10 = 0;
		saveload.GetComponent<SaveLoadData>().Save();
		SetSpaceShip1();
		SetSpaceShip2();
		SetSpaceShip3();
		SetSpaceShip4();
		SetSpaceShip5();
		SetSpaceShip6();
		SetSpaceShip7();
		SetSpaceShip8();
		SetSpaceShip9();
		SetSpaceShip10();
		// SetAtual runs last, so the preview shows nave1_1 and the price label shows the first
		// upgrade price for ship 1.
		SetAtual();
	}

	void ShowStats ()
	{
		// Writes the stats for the selected ship. Energy and speed come from per-ship
		// ArmoryManager values, collision damage from the shared dano_colisao_nave. The level
		// label shows the cached level as a literal 0 to 5. All values are read live from
		// ArmoryManager, not taken from the prices copied in Start.
		var SpaceShipAtual = saveload.GetComponent<SaveLoadData>().current_spaceship;

// Mostra energia inicial, dano colisão e velocidade da nave.
		if (SpaceShipAtual == "nave1_1" || SpaceShipAtual == "nave1_2" || SpaceShipAtual == "nave1_3") {
			// In ship 1's branch the switch cases differ only in the level text, and the button
			// sprite is left alone.
			switch (LevelSpaceShip1) {
			case 0:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			// A level outside 0 to 5 still shows the base stats, with 0 as the level.
			default:
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave1_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		// Ships 2 and 3 also reset their own button sprite here. Levels 0, 1 and 2 give _1, _2 and
		// _3, levels 3 and 4 give _2, level 5 gives _3, and any other level gives _1.
		if (SpaceShipAtual == "nave2_1" || SpaceShipAtual == "nave2_2" || SpaceShipAtual == "nave2_3") {
			switch (LevelSpaceShip2) {
			case 0:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip2.GetComponent<Image>().sprite = imgSpaceShip2_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave2_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}
		if (SpaceShipAtual == "nave3_1" || SpaceShipAtual == "nave3_2" || SpaceShipAtual == "nave3_3") {
			switch (LevelSpaceShip3) {
			case 0:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip3.GetComponent<Image>().sprite = imgSpaceShip3_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_energy_inicial.ToString();
				SpaceShipSpeedTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave3_speed.ToString();
				SpaceShipDanoTxt.text = ArmoryManager.GetComponent<ArmoryManager>().dano_colisao_nave.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		// Ships 4 to 10 write only energy and level. The speed and damage labels keep whatever the
		// previously shown ship left in them.
		if (SpaceShipAtual == "nave4_1" || SpaceShipAtual == "nave4_2" || SpaceShipAtual == "nave4_3") {
			switch (LevelSpaceShip4) {
			case 0:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip4.GetComponent<Image>().sprite = imgSpaceShip4_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave4_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		if (SpaceShipAtual == "nave5_1" || SpaceShipAtual == "nave5_2" || SpaceShipAtual == "nave5_3") {
			switch (LevelSpaceShip5) {
			case 0:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip5.GetComponent<Image>().sprite = imgSpaceShip5_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave5_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		if (SpaceShipAtual == "nave6_1" || SpaceShipAtual == "nave6_2" || SpaceShipAtual == "nave6_3") {
			switch (LevelSpaceShip6) {
			case 0:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip6.GetComponent<Image>().sprite = imgSpaceShip6_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave6_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		// Ship 7 reads nave7_energy_inicial and uses the same sprite mapping as ships 2 to 6.
		if (SpaceShipAtual == "nave7_1" || SpaceShipAtual == "nave7_2" || SpaceShipAtual == "nave7_3") {
			switch (LevelSpaceShip7) {
			case 0:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip7.GetComponent<Image>().sprite = imgSpaceShip7_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave7_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		if (SpaceShipAtual == "nave8_1" || SpaceShipAtual == "nave8_2" || SpaceShipAtual == "nave8_3") {
			switch (LevelSpaceShip8) {
			case 0:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip8.GetComponent<Image>().sprite = imgSpaceShip8_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave8_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		if (SpaceShipAtual == "nave9_1" || SpaceShipAtual == "nave9_2" || SpaceShipAtual == "nave9_3") {
			switch (LevelSpaceShip9) {
			case 0:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip9.GetComponent<Image>().sprite = imgSpaceShip9_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave9_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}

		// Ship 10 is the last branch. Because the branches test whole strings, no two run in the
		// same call, and an unknown current_spaceship leaves every stat label unchanged.
		if (SpaceShipAtual == "nave10_1" || SpaceShipAtual == "nave10_2" || SpaceShipAtual == "nave10_3") {
			switch (LevelSpaceShip10) {
			case 0:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			case 1:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 1.ToString();
				break;
			case 2:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 2.ToString();
				break;
			case 3:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 3.ToString();
				break;
			case 4:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_2;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 4.ToString();
				break;
			case 5:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_3;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 5.ToString();
				break;
			default:
				SpaceShip10.GetComponent<Image>().sprite = imgSpaceShip10_1;
				SpaceShipEnergyTxt.text = ArmoryManager.GetComponent<ArmoryManager>().nave10_energy_inicial.ToString();
				SpaceShipLevelTxt.text = 0.ToString();
				break;
			}
		}
	}
}
