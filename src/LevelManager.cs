/*
 * Drives one level: it reads the saved level, derives difficulty limits from it, spawns asteroids,
 * enemies, missiles, black holes and power-ups, and ends the level once enough asteroid health has
 * been spawned and cleared. Start finds the other managers by name or tag and sizes the level
 * through SetaLevel. Update runs only while GeneralManager reports no pause, and it arms every
 * spawn timer on its first unpaused frame. Spawning is limited by TotalLevelHealth against
 * maxLevelHealth and by UIManager.total_enemys against maxObjects. On completion the level is
 * raised and saved, and after a delay a mouse click asks GeneralManager to restart the UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Start calls GetComponent on the SaveLoad, GeneralManager and UIManager objects without null
/// checks, so those objects must exist in the scene under exactly those names.
/// </summary>
public class LevelManager : MonoBehaviour
{

    //Variaveis objetos
    private GameObject player;
    private GameObject target;
    private GameObject toggle;
    private GameObject UImanager;
    private GameObject generalManager;
    private GameObject limite;
    private GameObject saveload;
    private GameObject armoryManager;
    /// <summary>
    /// False until the first unpaused Update. That frame arms every spawn timer and then sets this
    /// flag, so time spent paused before play does not use up the start delays.
    /// </summary>
    private bool saida_primeiro_pause;
	/// <summary>
	/// Seconds before a spawned black hole is destroyed; only CheckIfTimeCreateBlackHole1 applies
	/// it.
	/// </summary>
	private int blackholelifetime=10;
	public int moedas_enemy_abatido;
    /// <summary>
    /// Uniform scale for indicator arrows that point at enemies, asteroids and missiles; black hole
    /// arrows use the larger value below.
    /// </summary>
    private float scale_arrow_enemeys=0.4f;
    private float scale_arrow_blackholes=1f;
    /// <summary>
    /// Bounds in seconds of the random gap before each power-up. The first gap is drawn on the
    /// first unpaused frame, and each later gap is drawn in Update right after a power-up spawns.
    /// </summary>
    private float min_first_powerup=15f;
    private float max_first_powerup=30f;
    /// <summary>
    /// Z of the next object from CheckIfTimeToCreateObjects. It grows by 2 before each spawn, so
    /// with the default of 10 the objects get z 12, 14, 16 and so on, each on its own depth.
    /// </summary>
    public int z_objeto=10;

    [Header("Level")]
    public string modo;
    public GameObject centro;
    public int abatidos_modo_livre;
    public int moedas_modo_livre;
    /// <summary>
    /// Set to 10 minus nivel_adaptativo on the first unpaused frame; with nivel_adaptativo 3 it is
    /// 7 seconds.
    /// </summary>
    public float RateVerificaFreeMode;
    public float nextFreeMode;

    [Header("Ativa manual")]
    public bool libera_misseis;
    public bool libera_enemy1;
    public bool libera_enemy2;
    public bool libera_enemy3;
    public bool libera_enemy4;
    public bool libera_asteroid_small;
    public bool libera_asteroid_big;

    public bool libera_powerupBioHazzard;
    public bool libera_powerupDestroiTudo;
    public bool libera_powerupEscudo;
    public bool libera_powerupExtraHealth;
    public bool libera_powerupExtraSpeed;
    public bool libera_powerupFreeze;
    public bool libera_powerupGunPower;
    public bool libera_powerupMagnet;

    public bool libera_blackhole1;
    public bool libera_blackhole2;
    public bool libera_blackhole3;
    public bool libera_blackhole4;
    public bool libera_blackhole5;
    public bool libera_blackhole6;
    public bool libera_blackhole7;
    public bool libera_blackhole8;
    public bool libera_blackhole9;
    public bool libera_blackhole10;
    public bool libera_blackhole11;
    public bool libera_blackhole12;
    public bool libera_blackhole13;

    [Header("Asteróides")]
    public GameObject asteroid_small;
    public GameObject asteroid_big;
    public GameObject asteroid_level0;
    public GameObject asteroid_level1;
    public GameObject asteroid_level2;
    public GameObject asteroid_level3;

    

    [Header("BlackHoles")]
    //Variaveis de controle do tempo do objetos
    public GameObject blackhole1;
    public GameObject blackhole2;
    public GameObject blackhole3;
    public GameObject blackhole4;
    public GameObject blackhole5;
    public GameObject blackhole6;
    public GameObject blackhole7;
    public GameObject blackhole8;
    public GameObject blackhole9;
    public GameObject blackhole10;
    public GameObject blackhole11;
    public GameObject blackhole12;
    public GameObject blackhole13;
    /// <summary>
    /// Set to 30000 on the first unpaused frame, so the first black hole appears 30000 seconds
    /// after play starts. Each later gap is drawn between this value and 6 seconds more.
    /// </summary>
    private float RateCreateBlackHole;
    private float nextBlackHole;

    [Header("Indicadores")]
    public GameObject targetIndicatorObjective;
    public GameObject targetIndicatorEnemy;
    public GameObject HB;

    [Header("Enemys")]
    public GameObject Enemy1;
    public GameObject Enemy2;
    public GameObject Enemy3;
    public GameObject Enemy4;

    [Header("VariaveisEnemys")]
    private float nextEnemy1;
    private float nextEnemy2;
    private float nextEnemy3;
    private float nextEnemy4;
    private float RateEnemy1;
    private float RateEnemy2;
    private float RateEnemy3;
    private float RateEnemy4;
    private float nextAsteroidSmall;
    private float nextAsteroidBig;
    private float RateMeteorSmall;
    private float RateMeteorBig;
    /// <summary>
    /// Start delay, 2 seconds, added to Time.time for the first enemy, asteroid and missile spawns.
    /// </summary>
    private int Atraso_inicio;

    [Header("Misseis")]
    //Variaveis de controle do tempo do objetos
    public GameObject missil;
    private float nextMissil;
    private float RateMissil;

    [Header("PowerUps")]
    //Variaveis de controle do tempo do objetos
    public GameObject BioHazzard;
    public GameObject Destroi_tudo;
    public GameObject Escudo;
    public GameObject Extra_health;
    public GameObject Extra_speed;
    public GameObject Freeze;
    public GameObject Gun_power;
    public GameObject Magnet;
    private float rateCreatePowerup;
    private float nextPowerup;

    //Variaveis Diversas
    [Header("Variaveis Diversas")]
    private float height; 
    [Header("Variaveis Diversas")]
    private float width;    
    private float x_enemy;
    private float y_enemy;
    /// <summary>
    /// Copied from GeneralManager in Start. Each enemy and small-asteroid spawner creates this many
    /// objects per call, so a value of 0 or less spawns none.
    /// </summary>
    public int nivel_adaptativo;

    [Header("Variaveis Criar misseis")]
    //Variaveis Diversas
    public int score;
    private float posicaoleatoria;
    private float posx;
    private float posy;
    private float ultima;
    private int pos_missil;
    public string scene_name;
    private float local_h;
    private float local_v;
    private int tipos;
    private int tipo1;
    private int tipo2;
    private int tipo3;
    private int tipo4;
    private int tipo5;
    private int tipo6;
    private int tipo7;
    public int level;
    public float time_shoot;
    public float dano;
    /// <summary>
    /// Limits derived from the level in SetaLevel: the health range for new asteroids, the largest
    /// size pick and the cap on live objects.
    /// </summary>
    private int minStartHealth;
    private int maxStartHelth;
    private int maxSize;
    private int maxObjects;

    /// <summary>
    /// Health budget of the level. Asteroid spawning stops once TotalLevelHealth reaches it, and
    /// the level cannot complete before that.
    /// </summary>
    public int maxLevelHealth;
    /// <summary>
    /// Set at the start of LevelCompleto; while true, Update spawns no power-ups.
    /// </summary>
    public bool level_complete;
    /// <summary>
    /// Becomes true 4 seconds after completion; from then on a left click calls NextLevel.
    /// </summary>
    public bool proximo;
    /// <summary>
    /// Running sum of the health added by CheckIfTimeToCreateObjects, weighted by asteroid size.
    /// Nothing in this class lowers it.
    /// </summary>
    public int TotalLevelHealth;
    public TextMeshProUGUI totalhealthLevel;
    public TextMeshProUGUI maxHealthLevel;
    public TextMeshProUGUI numberEnemys;
    /// <summary>
    /// Makes LevelCompleto raise and save the level only once, even though that coroutine is
    /// started again on later frames.
    /// </summary>
    private bool ajuda_save;

    void Awake()
    {
        
    }

    //Inicializa
    void Start()
    {
        // The visible height of an orthographic camera is twice orthographicSize, and the width
        // follows from the aspect ratio; for example, size 5 and aspect 1.6 give 10 by 16.
        height = 2f * Camera.main.orthographicSize;
        width = height * Camera.main.aspect;
        player = GameObject.FindGameObjectWithTag ("Player");
        toggle = GameObject.Find("ToggleControl");
        generalManager = GameObject.Find("GeneralManager");
        limite = GameObject.Find("Limite");
        saveload = GameObject.Find("SaveLoad");
        armoryManager = GameObject.Find("ArmoryManager");
        UImanager = GameObject.Find("UIManager");  

        // Must come after the SaveLoad lookup above, because SetaLevel reads the saved level, shot
        // time and damage from that object.
        SetaLevel(saveload.GetComponent<SaveLoadData>().level);

        // DefinePosicao produces new positions only while target is non-null, so spawn positions
        // depend on the player being found here.
        target = player;


        // Forces free mode whatever the inspector says, so the check below disables Limite
        // whenever that object was found.
        modo = "free";
        nivel_adaptativo = generalManager.GetComponent<GeneralManager>().nivel_adaptativo;

        if (modo=="free") {
            if (limite) {
                limite.gameObject.SetActive(false);
            }         
        }

    }

	void Update()
    {
        // Nothing below runs while GeneralManager reports a pause, including timer setup,
        // completion checks and spawning.
        if(!generalManager.GetComponent<GeneralManager>().GetPauseState()) {
            
            //Trava de seguranca para o delay do inicio das variaveis de tempo
            if (!saida_primeiro_pause) {
            	// One-time setup that bases every next-spawn time on the Time.time of this first
            	// unpaused frame. For example, unpausing at t=7 puts the first enemies at 9 and
            	// the first power-up between 22 and 37.
            	Atraso_inicio=2;
            	RateEnemy1=10;
            	RateEnemy2=10;
            	RateEnemy3=10;
            	RateEnemy4=10;
            	RateMeteorSmall=10;
            	RateMeteorBig=1;
            	RateMissil=10;
                RateVerificaFreeMode=10-nivel_adaptativo;
                RateCreateBlackHole=30000;
                rateCreatePowerup=Random.Range(min_first_powerup,max_first_powerup);

            	nextEnemy1 = Time.time + Atraso_inicio;
            	nextEnemy2 = Time.time + Atraso_inicio;
	            nextEnemy3 = Time.time + Atraso_inicio;
	            nextEnemy4 = Time.time + Atraso_inicio;

	            nextAsteroidSmall = Time.time + Atraso_inicio;
            	nextAsteroidBig= Time.time + Atraso_inicio;

	            nextMissil= Time.time + Atraso_inicio;
                nextBlackHole = Time.time + RateCreateBlackHole;
                nextFreeMode= Time.time +Atraso_inicio;
                nextPowerup= Time.time +rateCreatePowerup;

	            saida_primeiro_pause = true;
            } 
             
            // Runs on every unpaused frame, even when the player is gone, so the UI counters and
            // the completion check keep updating.
            VerificaLevelCompleto();

            // proximo turns true only 4 seconds after completion, so earlier clicks do nothing.
            if (Input.GetMouseButtonDown(0) && proximo) {
                NextLevel();
            }

            // Spawning stops once the player object is destroyed (Unity treats it as null) or the
            // mode is not free.
            if (player && modo=="free") {

                // The only spawner called per frame; it checks its own timer, the live-object cap
                // and the health budget.
                CheckIfTimeToCreateObjects(); 
                
                if (Time.time > nextBlackHole) {
                	// Random.Range with ints excludes the upper bound, giving 1 to 13, but the
                	// next line replaces the result with 1, so the switch runs case 1.
                	int selecao_blackhole= Random.Range(1,14);
                    selecao_blackhole=1;

                	switch (selecao_blackhole) {
						case 1: CheckIfTimeCreateBlackHole1(); break;
						case 2: CheckIfTimeCreateBlackHole2(); break;
						case 3: CheckIfTimeCreateBlackHole3(); break;
						case 4: CheckIfTimeCreateBlackHole4(); break;
						case 5: CheckIfTimeCreateBlackHole5(); break;
						case 6: CheckIfTimeCreateBlackHole6(); break;
						case 7: CheckIfTimeCreateBlackHole7(); break;
						case 8: CheckIfTimeCreateBlackHole8(); break;
						case 9: CheckIfTimeCreateBlackHole9(); break;
						case 10: CheckIfTimeCreateBlackHole10(); break;
						case 11: CheckIfTimeCreateBlackHole11(); break;
						case 12: CheckIfTimeCreateBlackHole12(); break;
						case 13: CheckIfTimeCreateBlackHole13(); break;    
                        default: CheckIfTimeCreateBlackHole1(); break;                                         
					}

                	// Schedules the next black hole between RateCreateBlackHole and 6 seconds
                	// later, for example 30000 to 30006 seconds from now.
                	nextBlackHole= Time.time +  Random.Range(RateCreateBlackHole, RateCreateBlackHole+6);
            	}


                if (Time.time > nextPowerup && !level_complete) {
                    // The 0 to 100 inclusive pick gives 30 values each to shield, freeze and gun
                    // power and 11 values to destroy-all, about 29.7% each and 10.9%.
                    int seleciona_filho = Random.Range(0, 101);
                    if (seleciona_filho >=0 && seleciona_filho <30) {
                        CriaPowerUpEscudo();
                    }
                    if (seleciona_filho >=30 && seleciona_filho  <60) {
                        CriaPowerUpFreeze();
                    }
                    if (seleciona_filho >=60 && seleciona_filho <90) {
                        CriaPowerUpGunPower();
                    }
                    if (seleciona_filho >=90 && seleciona_filho <=100) {
                        CriaPowerUpDestroiTudo();
                    }
                    // Each later gap uses the same 15 to 30 second bounds as the first one.
                    nextPowerup= Time.time +  Random.Range(min_first_powerup, max_first_powerup);
                }
					              	
            	// Reset on every free-mode frame, so it stays RateVerificaFreeMode seconds ahead
            	// of the current time.
            	nextFreeMode = Time.time + RateVerificaFreeMode;

            	tipo1 = 0;
	            tipo2 = 0;
	            tipo3 = 0;
	            tipo4 = 0;
	            tipo5 = 0;
	            tipo6 = 0;
	            tipo7 = 0;   
            }
        }
    }

    void LateUpdate() {
        // Recomputed after each Update, so the spawn box used by the ExtraHealth, ExtraSpeed and
        // Magnet creators follows camera zoom or aspect changes.
        height = 2f * Camera.main.orthographicSize;
        width = height * Camera.main.aspect;
    }

    /// <summary>
    /// Derives every limit from the level. Level 4 gives start health 3 to 20, maxSize 3,
    /// maxObjects 5 and maxLevelHealth 130. Level 20 hits the size cap of 5, and maxObjects reaches
    /// its cap of 12 from level 70.
    /// </summary>
    void SetaLevel(int current_level) {
        level=current_level;
        time_shoot=saveload.GetComponent<SaveLoadData>().time_shoot;
        // The stored damage is divided by 100, so a saved 250 becomes 2.5.
        dano=saveload.GetComponent<SaveLoadData>().dano/100f;
        minStartHealth= 1 + level/2;
        maxStartHelth= 4 + 4*level;
        maxSize=1+ level/2;
        if (maxSize>5) {
            maxSize=5;
        }
        maxObjects= 5 + level/10;
        if (maxObjects>12) {
            maxObjects=12;
        }
        maxLevelHealth=50 + 20*level;
    }

    void VerificaLevelCompleto() {
        // These text fields are refreshed on every unpaused frame from the health budget and
        // UIManager's enemy count.
        totalhealthLevel.text = "Total criado= " + TotalLevelHealth.ToString();
        maxHealthLevel.text = "Max Health= " + maxLevelHealth.ToString();
        numberEnemys.text = "Enemys= " + UImanager.GetComponent<UIManager>().total_enemys.ToString();

        // Completion needs the full health budget spawned and no enemies left. While both hold, a
        // new LevelCompleto coroutine starts on every frame, and ajuda_save limits the level raise
        // and save to the first one.
        if (TotalLevelHealth >= maxLevelHealth && UImanager.GetComponent<UIManager>().total_enemys <=0) {
            StartCoroutine(LevelCompleto());
        }
    }

    IEnumerator LevelCompleto() {
        // Set at once, so Update stops creating power-ups during the 4 second wait.
        level_complete=true;
        if (!ajuda_save) {
            // Only the first run increments the level, copies it into SaveLoadData and calls Save.
            level=level+1;
            saveload.GetComponent<SaveLoadData>().level=this.level;
            saveload.GetComponent<SaveLoadData>().Save();
            ajuda_save=true;
        }
        // After this wait, proximo lets the next left click reach NextLevel.
        yield return new WaitForSeconds(4);
        proximo=true;
        

    }

    void NextLevel() {
        generalManager.GetComponent<GeneralManager>().restart_UI();
    }

    /// <summary>
    /// Spawns in a fixed world area, x from -8 to 8 and y between -6 and 13, regardless of the
    /// player or camera. The destroy-all, shield, freeze and gun-power creators use the same area,
    /// all at z 1.
    /// </summary>
    void CriaPowerUpBioHazzard() {
        float x_powerUp = Random.Range(-8f, 8f);
        float y_powerUp = Random.Range(13f, -6f);
        Instantiate(BioHazzard, new Vector3(x_powerUp, y_powerUp, 1), Quaternion.identity);
    }
    
    void CriaPowerUpDestroiTudo() {
        float x_powerUp = Random.Range(-8f, 8f);
        float y_powerUp = Random.Range(13f, -6f);
        Instantiate(Destroi_tudo, new Vector3(x_powerUp, y_powerUp, 1), Quaternion.identity);
    }

    void CriaPowerUpEscudo() {
        float x_powerUp = Random.Range(-8f, 8f);
        float y_powerUp = Random.Range(13f, -6f);
        Instantiate(Escudo, new Vector3(x_powerUp, y_powerUp, 1), Quaternion.identity);
    }

    /// <summary>
    /// The offset from the player is drawn within one camera view. Any axis offset inside (-2, 2)
    /// is set to 5, so (1.5, -3) becomes (5, -3) and the power-up lands at least 2 units from the
    /// player on each axis.
    /// </summary>
    void CriaPowerUpExtraHealth() {
        float x_powerUp = Random.Range(-width/2, width/2);
        float y_powerUp = Random.Range(-height/2, height/2);
        if (x_powerUp >-2 && x_powerUp<2) {
            x_powerUp=5;
        }
        if (y_powerUp >-2 && y_powerUp<2) {
            y_powerUp=5;
        }
        Instantiate(Extra_health, new Vector3(player.transform.position.x + x_powerUp, player.transform.position.y + y_powerUp, 1), Quaternion.identity);        
    }

    /// <summary>
    /// Same placement rule as CriaPowerUpExtraHealth, using the Extra_speed prefab.
    /// </summary>
    void CriaPowerUpExtraSpeed() {
        float x_powerUp = Random.Range(-width/2, width/2);
        float y_powerUp = Random.Range(-height/2, height/2);
        if (x_powerUp >-2 && x_powerUp<2) {
            x_powerUp=5;
        }
        if (y_powerUp >-2 && y_powerUp<2) {
            y_powerUp=5;
        }
        Instantiate(Extra_speed, new Vector3(player.transform.position.x + x_powerUp, player.transform.position.y + y_powerUp, 1), Quaternion.identity);        
    }

    void CriaPowerUpFreeze() {
        float x_powerUp = Random.Range(-8f, 8f);
        float y_powerUp = Random.Range(13f, -6f);
        Instantiate(Freeze, new Vector3(x_powerUp, y_powerUp, 1), Quaternion.identity);
    }

    void CriaPowerUpGunPower() {
        float x_powerUp = Random.Range(-8f, 8f);
        float y_powerUp = Random.Range(13f, -6f);
        Instantiate(Gun_power, new Vector3(x_powerUp, y_powerUp, 1), Quaternion.identity);
    }

    /// <summary>
    /// Same placement rule as CriaPowerUpExtraHealth, using the Magnet prefab.
    /// </summary>
    void CriaPowerUpMagnet()
    {
        float x_powerUp = Random.Range(-width/2, width/2);
        float y_powerUp = Random.Range(-height/2, height/2);
        if (x_powerUp >-2 && x_powerUp<2) {
            x_powerUp=5;
        }
        if (y_powerUp >-2 && y_powerUp<2) {
            y_powerUp=5;
        }
        Instantiate(Magnet, new Vector3(player.transform.position.x + x_powerUp, player.transform.position.y + y_powerUp, 1), Quaternion.identity);        
    }

    //Verifica se é hora de criar o inimigo 1
    void CheckIfTimeToCreateEnemy1() 
    {
        // && binds tighter than ||, so in free mode the whole test is true on every call and
        // neither nextEnemy1 nor libera_enemy1 is consulted.
        if (Time.time > nextEnemy1 && libera_enemy1 || modo=="free") {

            
            // Runs nivel_adaptativo times; 3 gives i = 1, 2, 3. Each pass places an enemy, an
            // indicator arrow and a health bar at one position from DefinePosicao.
            for(int i=1; i<nivel_adaptativo+1;i++) {

                DefinePosicao();              

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                GameObject enemyS1 = (GameObject)Instantiate(Enemy1, position, Quaternion.identity);   
                
                GameObject indicatorS1 = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorS1.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                indicatorS1.GetComponent<Targetindicator>().target = enemyS1.transform;
                indicatorS1.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarS1 = (GameObject)Instantiate(HB, position, Quaternion.identity); 
                // The HealthBar component is taken from the first child of the HB prefab, so that
                // prefab must keep it at child index 0.
                healthbarS1.transform.GetChild(0).GetComponent<HealthBar>().colado = enemyS1.gameObject;       
            }

            // The timer is reset even in free mode, where the test above ignores it.
            nextEnemy1 = Time.time + RateEnemy1;
        }
    }

    //Verifica se eé hora de criar o inimigo 2
    void CheckIfTimeToCreateEnemy2() 
    {
        // Same free-mode bypass and spawn pattern as CheckIfTimeToCreateEnemy1, with Enemy2 and
        // its own timer.
        if (Time.time > nextEnemy2 && libera_enemy2 || modo=="free") {          

            for(int i=1; i<nivel_adaptativo+1;i++) {                

                DefinePosicao();

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                
                GameObject enemyS2 = (GameObject)Instantiate(Enemy2, position, Quaternion.identity);   
                
                GameObject indicatorS2 = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorS2.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                indicatorS2.GetComponent<Targetindicator>().target = enemyS2.transform;
                indicatorS2.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarS2 = (GameObject)Instantiate(HB, position, Quaternion.identity);  
                healthbarS2.transform.GetChild(0).GetComponent<HealthBar>().colado = enemyS2.gameObject;      
            }
            nextEnemy2 = Time.time + RateEnemy2;
		}
    }

    //Verifica se eé hora de criar o inimigo 3
    void CheckIfTimeToCreateEnemy3()
    {
        // Same pattern as CheckIfTimeToCreateEnemy1, with Enemy3 and nextEnemy3.
        if (Time.time > nextEnemy3 && libera_enemy3 || modo=="free") {           

            for(int i=1; i<nivel_adaptativo+1;i++) {

                DefinePosicao();

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                GameObject enemyS3 = (GameObject)Instantiate(Enemy3, position, Quaternion.identity);  

                GameObject indicatorS3 = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorS3.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                indicatorS3.GetComponent<Targetindicator>().target = enemyS3.transform;
                indicatorS3.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarS3 = (GameObject)Instantiate(HB, position, Quaternion.identity);  
                healthbarS3.transform.GetChild(0).GetComponent<HealthBar>().colado = enemyS3.gameObject; 
            }            
            nextEnemy3 = Time.time + RateEnemy3;
        }
    }

    //Verifica se eé hora de criar o inimigo 4
    void CheckIfTimeToCreateEnemy4()
    {
        // Same pattern as CheckIfTimeToCreateEnemy1, with Enemy4 and nextEnemy4.
        if (Time.time > nextEnemy4 && libera_enemy4 || modo=="free") {           

            for(int i=1; i<nivel_adaptativo+1;i++) {

                DefinePosicao();

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                GameObject enemyS4 = (GameObject)Instantiate(Enemy4, position, Quaternion.identity);  

                GameObject indicatorS3 = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorS3.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                indicatorS3.GetComponent<Targetindicator>().target = enemyS4.transform;
                indicatorS3.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarS3 = (GameObject)Instantiate(HB, position, Quaternion.identity);  
                healthbarS3.transform.GetChild(0).GetComponent<HealthBar>().colado = enemyS4.gameObject; 
            }            
            nextEnemy4 = Time.time + RateEnemy4;
        }
    }

    //Verifica se é hora de criar o meteoro pequeno
    void CheckIfTimeToCreateAsteroidSmall()
    {
		// Same pattern as the enemy spawners, placing asteroid_small with an arrow and a health
		// bar nivel_adaptativo times.
		if (Time.time > nextAsteroidSmall && libera_asteroid_small || modo=="free") {
            

            for(int i=1; i<nivel_adaptativo+1;i++) {

                DefinePosicao();

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                GameObject asteroidS0 = (GameObject)Instantiate(asteroid_small, position, Quaternion.identity);                
                
                GameObject indicatorBS = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorBS.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);

                indicatorBS.GetComponent<Targetindicator>().target = asteroidS0.transform;
                indicatorBS.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarBS = (GameObject)Instantiate(HB, position, Quaternion.identity);  
                healthbarBS.transform.GetChild(0).GetComponent<HealthBar>().colado = asteroidS0.gameObject; 
            }
			nextAsteroidSmall = Time.time + RateMeteorSmall;
		}
    }

    void CheckIfTimeToCreateObjects() {    

        // UIManager's live enemy count caps how many objects may exist; with maxObjects 5 and 2
        // alive, 3 slots are open.
        int total_enemys_atual = UImanager.GetComponent<UIManager>().total_enemys;

        // Three gates apply: the timer (RateMeteorBig, 1 second), room under maxObjects, and a
        // health budget not yet reached.
        if (Time.time > nextAsteroidBig && total_enemys_atual <maxObjects && TotalLevelHealth<maxLevelHealth) {
            // The loop bound is redrawn on every pass. With 3 open slots, Random.Range(1, 3) gives
            // 1 or 2, so pass 0 always runs and pass 1 runs only on a draw of 2, which spawns 1 or
            // 2 objects. With 1 slot, Random.Range(1, 1) returns 1 and one object spawns.
            for (int i=0; i<Random.Range(1,maxObjects-total_enemys_atual); i++) {
                DefinePosicao();

                z_objeto= z_objeto+2;
                Vector3 position = new Vector3(x_enemy, y_enemy, z_objeto);
                

                GameObject aumenta_level_health;

                // Picks 0 to maxSize: sizes 0 to 3 are asteroids, 4 is a missile and 5 is an
                // Enemy2. At levels 0 and 1, maxSize is 1, so only the two smallest asteroids
                // appear.
                int chance_asteroid= Random.Range(0,maxSize+1);
                bool liga_colisao= true;
                
                switch(chance_asteroid) {
                    case 0:
                        aumenta_level_health = (GameObject)Instantiate(asteroid_level0, position, Quaternion.identity);
                        aumenta_level_health.GetComponent<Asteroide>().criado_fora_tela=true;
                        aumenta_level_health.GetComponent<Asteroide>().tamanho=0;
                        // The int Random.Range gives minStartHealth up to maxStartHelth minus one.
                        // TotalLevelHealth then grows by healthStart times (size + 1), so at level
                        // 4 a size 2 asteroid with healthStart 10 adds 30.
                        aumenta_level_health.GetComponent<Asteroide>().healthStart= Random.Range(this.minStartHealth,this.maxStartHelth);
                        TotalLevelHealth = TotalLevelHealth+ Mathf.RoundToInt(aumenta_level_health.GetComponent<Asteroide>().healthStart);
                        // Disables collisions between physics layers 12 and 18 for the whole
                        // scene; every case repeats this same call.
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                    case 1: 
                        aumenta_level_health = (GameObject)Instantiate(asteroid_level1, position, Quaternion.identity);
                        aumenta_level_health.GetComponent<Asteroide>().criado_fora_tela=true;
                        aumenta_level_health.GetComponent<Asteroide>().tamanho=1;
                        aumenta_level_health.GetComponent<Asteroide>().healthStart=Random.Range(this.minStartHealth,this.maxStartHelth);
                        TotalLevelHealth = TotalLevelHealth + Mathf.RoundToInt(aumenta_level_health.GetComponent<Asteroide>().healthStart*2);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                    case 2:
                        aumenta_level_health = (GameObject)Instantiate(asteroid_level2, position, Quaternion.identity);
                        aumenta_level_health.GetComponent<Asteroide>().criado_fora_tela=true;
                        aumenta_level_health.GetComponent<Asteroide>().tamanho=2;
                        aumenta_level_health.GetComponent<Asteroide>().healthStart= Random.Range(this.minStartHealth,this.maxStartHelth);
                        TotalLevelHealth = TotalLevelHealth + Mathf.RoundToInt(aumenta_level_health.GetComponent<Asteroide>().healthStart*3);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                    case 3:
                        aumenta_level_health = (GameObject)Instantiate(asteroid_level3, position, Quaternion.identity);
                        aumenta_level_health.GetComponent<Asteroide>().criado_fora_tela=true;
                        aumenta_level_health.GetComponent<Asteroide>().tamanho=3;
                        aumenta_level_health.GetComponent<Asteroide>().healthStart= Random.Range(this.minStartHealth,this.maxStartHelth);
                        TotalLevelHealth = TotalLevelHealth + Mathf.RoundToInt(aumenta_level_health.GetComponent<Asteroide>().healthStart*4);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                    case 4:
                        // The missile and Enemy2 picks add nothing to TotalLevelHealth, so they do
                        // not count toward the level budget.
                        aumenta_level_health = (GameObject)Instantiate(missil, position, Quaternion.identity);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;
                    case 5:
                        aumenta_level_health = (GameObject)Instantiate(Enemy2, position, Quaternion.identity);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                    default:
                        // Reached only for a pick outside 0 to 5. It uses a fixed 1 to 9 health
                        // and leaves criado_fora_tela unset.
                        aumenta_level_health = (GameObject)Instantiate(asteroid_level0, position, Quaternion.identity);
                        aumenta_level_health.GetComponent<Asteroide>().tamanho=0;
                        aumenta_level_health.GetComponent<Asteroide>().healthStart=Random.Range(1, 10);
                        TotalLevelHealth = TotalLevelHealth + Mathf.RoundToInt(aumenta_level_health.GetComponent<Asteroide>().healthStart);
                        Physics2D.IgnoreLayerCollision(12, 18, liga_colisao);
                        break;

                }
                    // Every object spawned here, including the missile and Enemy2, gets an
                    // indicator arrow but no health bar.
                    GameObject indicatorBB = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                    indicatorBB.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                    indicatorBB.GetComponent<Targetindicator>().target = aumenta_level_health.transform;
                    indicatorBB.GetComponent<Targetindicator>().obj_centro = centro;

            }

            // RateMeteorBig is 1, so this spawner can fire at most about once per second.
            nextAsteroidBig = Time.time + RateMeteorBig;
        }
    }

    void CheckIfTimeToCreateMissil()
    {
        if (Time.time > nextMissil && libera_misseis || modo=="free") {

            // The bound is redrawn on every pass as 2 or 3. Pass i=1 always runs, and pass i=2
            // runs only on a draw of 3, so each call spawns 1 or 2 missiles.
            for(int i=1; i<Random.Range(2,4);i++) {

                DefinePosicao();

                Vector3 position = new Vector3(x_enemy, y_enemy, 1);
                GameObject missilS = (GameObject)Instantiate(missil, position, Quaternion.identity);

                GameObject indicatorS4 = (GameObject)Instantiate(targetIndicatorEnemy, position, Quaternion.identity);                          
                indicatorS4.transform.localScale = new Vector3(scale_arrow_enemeys,scale_arrow_enemeys,scale_arrow_enemeys);
                indicatorS4.GetComponent<Targetindicator>().target = missilS.transform;
                indicatorS4.GetComponent<Targetindicator>().obj_centro = centro;

                GameObject healthbarS4 = (GameObject)Instantiate(HB, position, Quaternion.identity); 
                healthbarS4.transform.GetChild(0).GetComponent<HealthBar>().colado = missilS.gameObject; 
            }            
            nextMissil = Time.time + RateMissil;
        }
    }
    
    void DefinePosicao() {
            // With no target, x_enemy and y_enemy keep their previous values, so the caller reuses
            // the last position.
            if (target) {

                // A pick of 50 to 100 out of 0 to 100 (51 of 101 values) uses the upper band, with
                // y from 24 to 30.1 and x from -8 to 8.1. Otherwise y is 0 to 15.1 and x is fixed
                // at -20 or 20.
                if (Random.Range(0, 101) >= 50) {
                    y_enemy = Random.Range(24, 30.1f);
                    x_enemy = Random.Range(-8, 8.1f);
                }
                else {
                    y_enemy = Random.Range(0, 15.1f);
                    if (Random.Range(0,2) == 0) {
                        x_enemy = -20;
                    }
                    else {
                        x_enemy = 20;
                    }
                }
                
            }            
    }
   

    //Cria o blackhole
    void CheckIfTimeCreateBlackHole1() {

        // Places the black hole at x -8 to 8 and y between 0 and 18. This is the variant Update
        // runs, and the only one that destroys its black hole after blackholelifetime (10)
        // seconds.
        float pos_x_1 = Random.Range(-8f, 8f);
        float pos_y_1 = Random.Range(18f, 0f);
        Vector3 posblackhole1 = new Vector3(pos_x_1, pos_y_1, 1);
        GameObject novoblackhole1 = Instantiate(blackhole1, posblackhole1, Quaternion.identity);
        Destroy(novoblackhole1, blackholelifetime);

        // The arrow is created at (200, 200) instead of at the black hole, and it uses the larger
        // scale_arrow_blackholes of 1.
        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole1.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole2() {

        // Same placement and arrow as CheckIfTimeCreateBlackHole1 with blackhole2, but no Destroy
        // is scheduled, so the instance stays until something else removes it.
        float pos_x_2 = Random.Range(-8f, 8f);
        float pos_y_2 = Random.Range(18f, 0f);
        Vector3 posblackhole2 = new Vector3(pos_x_2, pos_y_2, 1);
        GameObject novoblackhole2 = Instantiate(blackhole2, posblackhole2, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole2.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole3() {

        // Variant for blackhole3, with the same placement and arrow and no scheduled Destroy.
        float pos_x_3 = Random.Range(-8f, 8f);
        float pos_y_3 = Random.Range(18f, 0f);
        Vector3 posblackhole3 = new Vector3(pos_x_3, pos_y_3, 1);
        GameObject novoblackhole3 = Instantiate(blackhole3, posblackhole3, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole3.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole4() {

        // Variant for blackhole4, with the same placement and arrow and no scheduled Destroy.
        float pos_x_4 = Random.Range(-8f, 8f);
        float pos_y_4 = Random.Range(18f, 0f);
        Vector3 posblackhole4 = new Vector3(pos_x_4, pos_y_4, 1);
        GameObject novoblackhole4 = Instantiate(blackhole4, posblackhole4, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole4.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole5() {

        // Variant for blackhole5, with the same placement and arrow and no scheduled Destroy.
        float pos_x_5 = Random.Range(-8f, 8f);
        float pos_y_5 = Random.Range(18f, 0f);
        Vector3 posblackhole5 = new Vector3(pos_x_5, pos_y_5, 1);
        GameObject novoblackhole5 = Instantiate(blackhole5, posblackhole5, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole5.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole6() {

        // Variant for blackhole6, with the same placement and arrow and no scheduled Destroy.
        float pos_x_6 = Random.Range(-8f, 8f);
        float pos_y_6 = Random.Range(18f, 0f);
        Vector3 posblackhole6 = new Vector3(pos_x_6, pos_y_6, 1);
        GameObject novoblackhole6 = Instantiate(blackhole6, posblackhole6, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole6.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole7() {

        // Variant for blackhole7, with the same placement and arrow and no scheduled Destroy.
        float pos_x_7 = Random.Range(-8f, 8f);
        float pos_y_7 = Random.Range(18f, 0f);
        Vector3 posblackhole7 = new Vector3(pos_x_7, pos_y_7, 1);
        GameObject novoblackhole7 = Instantiate(blackhole7, posblackhole7, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole7.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;        
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole8() {

        // Variant for blackhole8, with the same placement and arrow and no scheduled Destroy.
        float pos_x_8 = Random.Range(-8f, 8f);
        float pos_y_8 = Random.Range(18f, 0f);
        Vector3 posblackhole8 = new Vector3(pos_x_8, pos_y_8, 1);
        GameObject novoblackhole8 = Instantiate(blackhole8, posblackhole8, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole8.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole9() {

        // Variant for blackhole9, with the same placement and arrow and no scheduled Destroy.
        float pos_x_9 = Random.Range(-8f, 8f);
        float pos_y_9 = Random.Range(18f, 0f);
        Vector3 posblackhole9 = new Vector3(pos_x_9, pos_y_9, 1);
        GameObject novoblackhole9 = Instantiate(blackhole9, posblackhole9, Quaternion.identity);

        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole9.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole10() {

        // Variant for blackhole10, with the same placement and arrow and no scheduled Destroy.
        float pos_x_10 = Random.Range(-8f, 8f);
        float pos_y_10 = Random.Range(18f, 0f);
        Vector3 posblackhole10 = new Vector3(pos_x_10, pos_y_10, 1);
        GameObject novoblackhole10 = Instantiate(blackhole10, posblackhole10, Quaternion.identity);
        
        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole10.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole11() {

        // Variant for blackhole11, with the same placement and arrow and no scheduled Destroy.
        float pos_x_11 = Random.Range(-8f, 8f);
        float pos_y_11 = Random.Range(18f, 0f);
        Vector3 posblackhole11 = new Vector3(pos_x_11, pos_y_11, 1);
        GameObject novoblackhole11 = Instantiate(blackhole11, posblackhole11, Quaternion.identity);
        
        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole11.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole12() {

        // Variant for blackhole12, with the same placement and arrow and no scheduled Destroy.
        float pos_x_12 = Random.Range(-8f, 8f);
        float pos_y_12 = Random.Range(18f, 0f);
        Vector3 posblackhole12 = new Vector3(pos_x_12, pos_y_12, 1);
        GameObject novoblackhole12 = Instantiate(blackhole12, posblackhole12, Quaternion.identity);
        
        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole12.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}

	//Cria o blackhole
    void CheckIfTimeCreateBlackHole13() {

        // Variant for blackhole13, with the same placement and arrow and no scheduled Destroy.
        float pos_x_13 = Random.Range(-8f, 8f);
        float pos_y_13 = Random.Range(18f, 0f);
        Vector3 posblackhole13 = new Vector3(pos_x_13, pos_y_13, 1);
        GameObject novoblackhole13 = Instantiate(blackhole13, posblackhole13, Quaternion.identity);
        
        GameObject indicatorBH = (GameObject)Instantiate(targetIndicatorEnemy, new Vector2(200, 200), Quaternion.identity);
        indicatorBH.transform.localScale = new Vector3(scale_arrow_blackholes,scale_arrow_blackholes,scale_arrow_blackholes);
        indicatorBH.GetComponent<Targetindicator>().target = novoblackhole13.transform;
        indicatorBH.GetComponent<Targetindicator>().obj_centro = centro;
	}
    
}
