/*
 * Keeps the game's persistent progress and settings on one GameObject that survives scene loads,
 * and stores them in a single binary file. Awake makes the first instance the shared one and
 * schedules PrimeiroUso, which loads an existing file or, if there is none, fills every field with
 * starting values and saves them. Save copies each public field into a DadosDoJogo snapshot and
 * serializes it with BinaryFormatter. Load deserializes through a binder that resolves only the
 * snapshot and DateTime type names, then copies the values back. Update rebuilds the file path
 * every frame, and both Save and Load read that path.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Other scripts read and change these public fields through instance and call Save to persist
/// them; changing a field on its own does not touch the file.
/// </summary>
public class SaveLoadData : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run; any later copy destroys its own GameObject, so this points at
    /// the single object kept across scene loads, and it stays null until that first Awake.
    /// </summary>
    public static SaveLoadData instance;
    /// <summary>
    /// Every field from here down to float20 has a matching _temp field in DadosDoJogo and is
    /// copied in both Save and Load. A new persisted value has to be added in all of those places
    /// or it will not reach the file, and it keeps its C# default on a first run unless PrimeiroUso
    /// also sets it.
    /// </summary>
    [Header("Valores que serão Salvos")]
    public int level;
    /// <summary>
    /// First-run starting values are level 1, time_shoot 3f, dano 100 and ganho_moedas 100.
    /// </summary>
    public float time_shoot;
    public int dano;
    public int ganho_moedas;

    public int Patente;
    public int Planetas_conquistados;
    public int total_destruidos_freemode;

    //Para o nivel adaptativo
    public int nivel_adaptativo; //3 == Normal
    public int medicoes_nivel; //Medir 5 níveis e compara notas
    /// <summary>
    /// On a first run the ten slots start as five 3s followed by five 0s, so with medicoes_nivel at
    /// 5 only the first five hold a starting value.
    /// </summary>
    public int medicao1;
    public int medicao2;
    public int medicao3;
    public int medicao4;
    public int medicao5;
    public int medicao6;
    public int medicao7;
    public int medicao8;
    public int medicao9;
    public int medicao10;

    /// <summary>
    /// All ten start at 0 on a first run.
    /// </summary>
    public int LevelSpaceShip1;
    public int LevelSpaceShip2;
    public int LevelSpaceShip3;
    public int LevelSpaceShip4;
    public int LevelSpaceShip5;
    public int LevelSpaceShip6;
    public int LevelSpaceShip7;
    public int LevelSpaceShip8;
    public int LevelSpaceShip9;
    public int LevelSpaceShip10;

    public int quantidade_bonus_visto;
    /// <summary>
    /// Set to DateTime.Now on a first run and written to the file as a DateTime, which is why
    /// DadosDoJogoBinder has to resolve System.DateTime as well as DadosDoJogo.
    /// </summary>
    public System.DateTime UltimoAnuncio;

    /// <summary>
    /// On a first run only Liberado_Spaceship1 starts true; the other nine start false.
    /// </summary>
    public bool Liberado_Spaceship1; 
    public bool Liberado_Spaceship2;
    public bool Liberado_Spaceship3;
    public bool Liberado_Spaceship4;
    public bool Liberado_Spaceship5;
    public bool Liberado_Spaceship6;
    public bool Liberado_Spaceship7;
    public bool Liberado_Spaceship8;
    public bool Liberado_Spaceship9;
    public bool Liberado_Spaceship10;

    public bool primeira_jogada; // 교육용 //Caso seja false, o aplicativo segue fluxo educacional nas fases, do início ao fim.
    public bool sounds;
    public bool music;

    /// <summary>
    /// Starts as "nave1_1" on a first run; this class stores the string as it is and does not check
    /// it against the Liberado flags.
    /// </summary>
    public string current_spaceship;
    /// <summary>
    /// A first run starts with 5 coins.
    /// </summary>
    public int coins;
    public int max_points_free;
    public int max_time_free;
    public int current_level;
    /// <summary>
    /// All ten start at 0; this class only stores them and never compares a new score against them.
    /// </summary>
    public int max_points_level1;
    public int max_points_level2;
    public int max_points_level3;
    public int max_points_level4;
    public int max_points_level5;
    public int max_points_level6;
    public int max_points_level7;
    public int max_points_level8;
    public int max_points_level9;
    public int max_points_level10;

    /// <summary>
    /// The twenty int, bool, string and float slots start at 0, false, string.Empty and 0f, and
    /// they are saved and loaded exactly like the named fields.
    /// </summary>
    public int int1;
    public int int2;
    public int int3;
    public int int4;
    public int int5;
    public int int6;
    public int int7;
    public int int8;
    public int int9;
    public int int10;
    public int int11;
    public int int12;
    public int int13;
    public int int14;
    public int int15;
    public int int16;
    public int int17;
    public int int18;
    public int int19;
    public int int20;

    public bool bool1;
    public bool bool2;
    public bool bool3;
    public bool bool4;
    public bool bool5;
    public bool bool6;
    public bool bool7;
    public bool bool8;
    public bool bool9;
    public bool bool10;
    public bool bool11;
    public bool bool12;
    public bool bool13;
    public bool bool14;
    public bool bool15;
    public bool bool16;
    public bool bool17;
    public bool bool18;
    public bool bool19;
    public bool bool20;

    /// <summary>
    /// They start as string.Empty rather than null on a first run; a null assigned later is still
    /// written by BinaryFormatter and comes back as null after Load.
    /// </summary>
    public string string1;
    public string string2;
    public string string3;
    public string string4;
    public string string5;
    public string string6;
    public string string7;
    public string string8;
    public string string9;
    public string string10;
    public string string11;
    public string string12;
    public string string13;
    public string string14;
    public string string15;
    public string string16;
    public string string17;
    public string string18;
    public string string19;
    public string string20;

    public float float1;
    public float float2;
    public float float3;
    public float float4;
    public float float5;
    public float float6;
    public float float7;
    public float float8;
    public float float9;
    public float float10;
    public float float11;
    public float float12;
    public float float13;
    public float float14;
    public float float15;
    public float float16;
    public float float17;
    public float float18;
    public float float19;
    public float float20;

    [Header("Configurações")]
    public string DiretorioDoArquivo;
    /// <summary>
    /// Give the extension without a dot, because Update inserts the "." between name and extension
    /// itself.
    /// </summary>
    public string FormatoDoArquivo;
    public string NomeDoArquivo;

    /// <summary>
    /// Runs before any Update, so DiretorioDoArquivo has not yet been built at this point. The file
    /// work is scheduled for 0.3 seconds later, by which time Update has normally run and set the
    /// path.
    /// </summary>
    void Awake()
    {
        // The first call comes 0.3 s after Awake and then repeats every 100000 s (about 27.8
        // hours) while the object lives. Each repeat loads the file again if it exists, replacing
        // in-memory values that were not saved. The call is scheduled before the duplicate check,
        // but destroying the GameObject also drops its pending invokes.
        InvokeRepeating("PrimeiroUso", 0.3f, 100000f);

        // The first instance keeps itself across scene loads. A SaveLoadData in a scene loaded
        // later finds instance already set and destroys its whole GameObject, including any other
        // components on it.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// Chooses between loading and first-run setup by whether the save file exists at that moment.
    /// When the file is missing, every persisted field gets its starting value and Save creates the
    /// file, so the next launch takes the Load branch. If the file exists but cannot be read, Load
    /// throws and none of the defaults below are applied.
    /// </summary>
    void PrimeiroUso()
    {
        // If DiretorioDoArquivo still holds an Inspector value that names no existing file, this
        // is false, and the defaults overwrite the in-memory fields and are written to that path.
        if (File.Exists(DiretorioDoArquivo))
        {
            Load();
        }
        else //Todos os valores do PLayerPreferences que ainda não estão declarados, serão iniciados com esses valores.
        {
            level = 1;
            time_shoot = 3f;
            dano = 100;
            ganho_moedas = 100;

            Patente = 0;
            Planetas_conquistados = 0;
            total_destruidos_freemode = 0;

            //Para o nivel adaptativo
            nivel_adaptativo = 3; //3 == Normal
            medicoes_nivel = 5; //Medir 5 níveis e compara notas
            medicao1 = 3;
            medicao2 = 3;
            medicao3 = 3;
            medicao4 = 3;
            medicao5 = 3;
            medicao6 = 0;
            medicao7 = 0;
            medicao8 = 0;
            medicao9 = 0;
            medicao10 = 0;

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

            // The ad timestamp starts at the moment of the first launch rather than at
            // DateTime.MinValue, so time since UltimoAnuncio counts from that launch.
            UltimoAnuncio = System.DateTime.Now;
            quantidade_bonus_visto = 0;

            Liberado_Spaceship1 = true;
            Liberado_Spaceship2 = false;
            Liberado_Spaceship3 = false;
            Liberado_Spaceship4 = false;
            Liberado_Spaceship5 = false;
            Liberado_Spaceship6 = false;
            Liberado_Spaceship7 = false;
            Liberado_Spaceship8 = false;
            Liberado_Spaceship9 = false;
            Liberado_Spaceship10 = false;

            primeira_jogada = false; //Caso seja false, o aplicativo segue fluxo educacional nas fases, do início ao fim.
            music = true;
            sounds = true;

            current_spaceship = "nave1_1";
            coins = 5;
            max_points_free = 0;
            max_time_free = 0;
            current_level = 1;
            max_points_level1 = 0;
            max_points_level2 = 0;
            max_points_level3 = 0;
            max_points_level4 = 0;
            max_points_level5 = 0;
            max_points_level6 = 0;
            max_points_level7 = 0;
            max_points_level8 = 0;
            max_points_level9 = 0;
            max_points_level10 = 0;

            int1 = 0;
            int2 = 0;
            int3 = 0;
            int4 = 0;
            int5 = 0;
            int6 = 0;
            int7 = 0;
            int8 = 0;
            int9 = 0;
            int10 = 0;
            int11 = 0;
            int12 = 0;
            int13 = 0;
            int14 = 0;
            int15 = 0;
            int16 = 0;
            int17 = 0;
            int18 = 0;
            int19 = 0;
            int20 = 0;

            bool1 = false;
            bool2 = false;
            bool3 = false;
            bool4 = false;
            bool5 = false;
            bool6 = false;
            bool7 = false;
            bool8 = false;
            bool9 = false;
            bool10 = false;
            bool11 = false;
            bool12 = false;
            bool13 = false;
            bool14 = false;
            bool15 = false;
            bool16 = false;
            bool17 = false;
            bool18 = false;
            bool19 = false;
            bool20 = false;

            string1 = string.Empty;
            string2 = string.Empty;
            string3 = string.Empty;
            string4 = string.Empty;
            string5 = string.Empty;
            string6 = string.Empty;
            string7 = string.Empty;
            string8 = string.Empty;
            string9 = string.Empty;
            string10 = string.Empty;
            string11 = string.Empty;
            string12 = string.Empty;
            string13 = string.Empty;
            string14 = string.Empty;
            string15 = string.Empty;
            string16 = string.Empty;
            string17 = string.Empty;
            string18 = string.Empty;
            string19 = string.Empty;
            string20 = string.Empty;

            float1 = 0f;
            float2 = 0f;
            float3 = 0f;
            float4 = 0f;
            float5 = 0f;
            float6 = 0f;
            float7 = 0f;
            float8 = 0f;
            float9 = 0f;
            float10 = 0f;
            float11 = 0f;
            float12 = 0f;
            float13 = 0f;
            float14 = 0f;
            float15 = 0f;
            float16 = 0f;
            float17 = 0f;
            float18 = 0f;
            float19 = 0f;
            float20 = 0f;

            // Writes the defaults at once so the file exists; without this, every launch would
            // take this branch again and reset progress until some other code called Save.
            Save();
        }
    }

    /// <summary>
    /// Overwrites the whole file with a snapshot of every persisted field; there is no partial
    /// update, so changing one value still rewrites all of them. File.Create truncates any existing
    /// file before the new data is written.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // Uses the path set by the most recent Update; a call before the first Update would use
        // whatever DiretorioDoArquivo held from the Inspector.
        FileStream file = File.Create(DiretorioDoArquivo);

        // The snapshot is a plain [Serializable] class, so the formatter writes only these values
        // and not the MonoBehaviour with its Unity state.
        DadosDoJogo data = new DadosDoJogo();
        data.level_temp = level;
        data.time_shoot_temp = time_shoot;
        data.dano_temp = dano;
        data.ganho_moedas_temp = ganho_moedas;
        data.Patente_temp = Patente;
        data.Planetas_conquistados_temp = Planetas_conquistados;
        data.total_destruidos_freemode_temp = total_destruidos_freemode;

        data.nivel_adaptativo_temp = nivel_adaptativo;
        data.medicoes_nivel_temp = medicoes_nivel;
        data.medicao1_temp = medicao1;
        data.medicao2_temp = medicao2;
        data.medicao3_temp = medicao3;
        data.medicao4_temp = medicao4;
        data.medicao5_temp = medicao5;
        data.medicao6_temp = medicao6;
        data.medicao7_temp = medicao7;
        data.medicao8_temp = medicao8;
        data.medicao9_temp = medicao9;
        data.medicao10_temp = medicao10;     

        data.LevelSpaceShip1_temp = LevelSpaceShip1;
        data.LevelSpaceShip2_temp = LevelSpaceShip2;
        data.LevelSpaceShip3_temp = LevelSpaceShip3;
        data.LevelSpaceShip4_temp = LevelSpaceShip4;
        data.LevelSpaceShip5_temp = LevelSpaceShip5;
        data.LevelSpaceShip6_temp = LevelSpaceShip6;
        data.LevelSpaceShip7_temp = LevelSpaceShip7;
        data.LevelSpaceShip8_temp = LevelSpaceShip8;
        data.LevelSpaceShip9_temp = LevelSpaceShip9;
        data.LevelSpaceShip10_temp = LevelSpaceShip10;

        data.UltimoAnuncio_temp = UltimoAnuncio;
        data.quantidade_bonus_visto_temp = quantidade_bonus_visto;

        data.Liberado_Spaceship1_temp = Liberado_Spaceship1;
        data.Liberado_Spaceship2_temp = Liberado_Spaceship2;
        data.Liberado_Spaceship3_temp = Liberado_Spaceship3;
        data.Liberado_Spaceship4_temp = Liberado_Spaceship4;
        data.Liberado_Spaceship5_temp = Liberado_Spaceship5;
        data.Liberado_Spaceship6_temp = Liberado_Spaceship6;
        data.Liberado_Spaceship7_temp = Liberado_Spaceship7;
        data.Liberado_Spaceship8_temp = Liberado_Spaceship8;
        data.Liberado_Spaceship9_temp = Liberado_Spaceship9;
        data.Liberado_Spaceship10_temp = Liberado_Spaceship10;

        data.primeira_jogada_temp = primeira_jogada;
        data.sounds_temp = sounds;
        data.music_temp = music;

        data.current_spaceship_temp = current_spaceship;
        data.coins_temp = coins;
        data.max_points_free_temp = max_points_free;
        data.max_time_free_temp = max_time_free;
        data.current_level_temp = current_level;
        data.max_points_level1_temp = max_points_level1;
        data.max_points_level2_temp = max_points_level2;
        data.max_points_level3_temp = max_points_level3;
        data.max_points_level4_temp = max_points_level4;
        data.max_points_level5_temp = max_points_level5;
        data.max_points_level6_temp = max_points_level6;
        data.max_points_level7_temp = max_points_level7;
        data.max_points_level8_temp = max_points_level8;
        data.max_points_level9_temp = max_points_level9;
        data.max_points_level10_temp = max_points_level10;
        data.int1_temp = int1;
        data.int2_temp = int2;
        data.int3_temp = int3;
        data.int4_temp = int4;
        data.int5_temp = int5;
        data.int6_temp = int6;
        data.int7_temp = int7;
        data.int8_temp = int8;
        data.int9_temp = int9;
        data.int10_temp = int10;
        data.int11_temp = int11;
        data.int12_temp = int12;
        data.int13_temp = int13;
        data.int14_temp = int14;
        data.int15_temp = int15;
        data.int16_temp = int16;
        data.int17_temp = int17;
        data.int18_temp = int18;
        data.int19_temp = int19;
        data.int20_temp = int20;
        data.bool1_temp = bool1;
        data.bool2_temp = bool2;
        data.bool3_temp = bool3;
        data.bool4_temp = bool4;
        data.bool5_temp = bool5;
        data.bool6_temp = bool6;
        data.bool7_temp = bool7;
        data.bool8_temp = bool8;
        data.bool9_temp = bool9;
        data.bool10_temp = bool10;
        data.bool11_temp = bool11;
        data.bool12_temp = bool12;
        data.bool13_temp = bool13;
        data.bool14_temp = bool14;
        data.bool15_temp = bool15;
        data.bool16_temp = bool16;
        data.bool17_temp = bool17;
        data.bool18_temp = bool18;
        data.bool19_temp = bool19;
        data.bool20_temp = bool20;
        data.string1_temp = string1;
        data.string2_temp = string2;
        data.string3_temp = string3;
        data.string4_temp = string4;
        data.string5_temp = string5;
        data.string6_temp = string6;
        data.string7_temp = string7;
        data.string8_temp = string8;
        data.string9_temp = string9;
        data.string10_temp = string10;
        data.string11_temp = string11;
        data.string12_temp = string12;
        data.string13_temp = string13;
        data.string14_temp = string14;
        data.string15_temp = string15;
        data.string16_temp = string16;
        data.string17_temp = string17;
        data.string18_temp = string18;
        data.string19_temp = string19;
        data.string20_temp = string20;
        data.float1_temp = float1;
        data.float2_temp = float2;
        data.float3_temp = float3;
        data.float4_temp = float4;
        data.float5_temp = float5;
        data.float6_temp = float6;
        data.float7_temp = float7;
        data.float8_temp = float8;
        data.float9_temp = float9;
        data.float10_temp = float10;
        data.float11_temp = float11;
        data.float12_temp = float12;
        data.float13_temp = float13;
        data.float14_temp = float14;
        data.float15_temp = float15;
        data.float16_temp = float16;
        data.float17_temp = float17;
        data.float18_temp = float18;
        data.float19_temp = float19;
        data.float20_temp = float20;

        // The file holds just this one object graph, and Load casts the root it reads back to
        // DadosDoJogo.
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// Reads the file only if it exists and otherwise leaves every field unchanged. When it does
    /// read, all fields are overwritten together from the snapshot, so values changed in memory and
    /// not yet saved are lost.
    /// </summary>
    public void Load()
    {
        if (File.Exists(DiretorioDoArquivo))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder limits which type names the file may use: only DadosDoJogo and DateTime
            // resolve, and any other name makes Deserialize throw a SerializationException instead
            // of creating that type.
            bf.Binder = new DadosDoJogoBinder();
            FileStream file = File.Open(DiretorioDoArquivo, FileMode.Open);
            DadosDoJogo data;
            // The finally closes the stream even when deserialization throws. The exception still
            // leaves Load, and because copying starts only after this block, a failed read leaves
            // every field as it was.
            try
            {
                data = (DadosDoJogo)bf.Deserialize(file);
            }
            finally
            {
                file.Close();
            }

            level = data.level_temp;
            dano = data.dano_temp;
            ganho_moedas = data.ganho_moedas_temp;
            time_shoot = data.time_shoot_temp;
            Patente = data.Patente_temp;
            Planetas_conquistados = data.Planetas_conquistados_temp;
            total_destruidos_freemode = data.total_destruidos_freemode_temp;

            nivel_adaptativo = data.nivel_adaptativo_temp;
            medicoes_nivel = data.medicoes_nivel_temp;
            medicao1 = data.medicao1_temp;
            medicao2 = data.medicao2_temp;
            medicao3 = data.medicao3_temp;
            medicao4 = data.medicao4_temp;
            medicao5 = data.medicao5_temp;
            medicao6 = data.medicao6_temp;
            medicao7 = data.medicao7_temp;
            medicao8 = data.medicao8_temp;
            medicao9 = data.medicao9_temp;
            medicao10 = data.medicao10_temp;

            LevelSpaceShip1 = data.LevelSpaceShip1_temp;
            LevelSpaceShip2 = data.LevelSpaceShip2_temp;
            LevelSpaceShip3 = data.LevelSpaceShip3_temp;
            LevelSpaceShip4 = data.LevelSpaceShip4_temp;
            LevelSpaceShip5 = data.LevelSpaceShip5_temp;
            LevelSpaceShip6 = data.LevelSpaceShip6_temp;
            LevelSpaceShip7 = data.LevelSpaceShip7_temp;
            LevelSpaceShip8 = data.LevelSpaceShip8_temp;
            LevelSpaceShip9 = data.LevelSpaceShip9_temp;
            LevelSpaceShip10 = data.LevelSpaceShip10_temp;

            UltimoAnuncio = data.UltimoAnuncio_temp;
            quantidade_bonus_visto = data.quantidade_bonus_visto_temp;

            Liberado_Spaceship1 = data.Liberado_Spaceship1_temp;
            Liberado_Spaceship2 = data.Liberado_Spaceship2_temp;
            Liberado_Spaceship3 = data.Liberado_Spaceship3_temp;
            Liberado_Spaceship4 = data.Liberado_Spaceship4_temp;
            Liberado_Spaceship5 = data.Liberado_Spaceship5_temp;
            Liberado_Spaceship6 = data.Liberado_Spaceship6_temp;
            Liberado_Spaceship7 = data.Liberado_Spaceship7_temp;
            Liberado_Spaceship8 = data.Liberado_Spaceship8_temp;
            Liberado_Spaceship9 = data.Liberado_Spaceship9_temp;
            Liberado_Spaceship10 = data.Liberado_Spaceship10_temp;

            primeira_jogada = data.primeira_jogada_temp;
            sounds = data.sounds_temp;
            music = data.music_temp;

            current_spaceship = data.current_spaceship_temp;
            coins = data.coins_temp;
            max_points_free = data.max_points_free_temp;
            max_time_free = data.max_time_free_temp;
            current_level = data.current_level_temp;
            max_points_level1 = data.max_points_level1_temp;
            max_points_level2 = data.max_points_level2_temp;
            max_points_level3 = data.max_points_level3_temp;
            max_points_level4 = data.max_points_level4_temp;
            max_points_level5 = data.max_points_level5_temp;
            max_points_level6 = data.max_points_level6_temp;
            max_points_level7 = data.max_points_level7_temp;
            max_points_level8 = data.max_points_level8_temp;
            max_points_level9 = data.max_points_level9_temp;
            max_points_level10 = data.max_points_level10_temp;
            int1 = data.int1_temp;
            int2 = data.int2_temp;
            int3 = data.int3_temp;
            int4 = data.int4_temp;
            int5 = data.int5_temp;
            int6 = data.int6_temp;
            int7 = data.int7_temp;
            int8 = data.int8_temp;
            int9 = data.int9_temp;
            int10 = data.int10_temp;
            int11 = data.int11_temp;
            int12 = data.int12_temp;
            int13 = data.int13_temp;
            int14 = data.int14_temp;
            int15 = data.int15_temp;
            int16 = data.int16_temp;
            int17 = data.int17_temp;
            int18 = data.int18_temp;
            int19 = data.int19_temp;
            int20 = data.int20_temp;
            bool1 = data.bool1_temp;
            bool2 = data.bool2_temp;
            bool3 = data.bool3_temp;
            bool4 = data.bool4_temp;
            bool5 = data.bool5_temp;
            bool6 = data.bool6_temp;
            bool7 = data.bool7_temp;
            bool8 = data.bool8_temp;
            bool9 = data.bool9_temp;
            bool10 = data.bool10_temp;
            bool11 = data.bool11_temp;
            bool12 = data.bool12_temp;
            bool13 = data.bool13_temp;
            bool14 = data.bool14_temp;
            bool15 = data.bool15_temp;
            bool16 = data.bool16_temp;
            bool17 = data.bool17_temp;
            bool18 = data.bool18_temp;
            bool19 = data.bool19_temp;
            bool20 = data.bool20_temp;
            string1 = data.string1_temp;
            string2 = data.string2_temp;
            string3 = data.string3_temp;
            string4 = data.string4_temp;
            string5 = data.string5_temp;
            string6 = data.string6_temp;
            string7 = data.string7_temp;
            string8 = data.string8_temp;
            string9 = data.string9_temp;
            string10 = data.string10_temp;
            string11 = data.string11_temp;
            string12 = data.string12_temp;
            string13 = data.string13_temp;
            string14 = data.string14_temp;
            string15 = data.string15_temp;
            string16 = data.string16_temp;
            string17 = data.string17_temp;
            string18 = data.string18_temp;
            string19 = data.string19_temp;
            string20 = data.string20_temp;
            float1 = data.float1_temp;
            float2 = data.float2_temp;
            float3 = data.float3_temp;
            float4 = data.float4_temp;
            float5 = data.float5_temp;
            float6 = data.float6_temp;
            float7 = data.float7_temp;
            float8 = data.float8_temp;
            float9 = data.float9_temp;
            float10 = data.float10_temp;
            float11 = data.float11_temp;
            float12 = data.float12_temp;
            float13 = data.float13_temp;
            float14 = data.float14_temp;
            float15 = data.float15_temp;
            float16 = data.float16_temp;
            float17 = data.float17_temp;
            float18 = data.float18_temp;
            float19 = data.float19_temp;
            float20 = data.float20_temp;
            file.Close();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilds the save path every frame; with NomeDoArquivo "save" and FormatoDoArquivo "dat"
        // the result is persistentDataPath followed by "/save.dat". Because Save and Load read
        // this field, a name or format changed at runtime takes effect from the next frame.
        DiretorioDoArquivo = Application.persistentDataPath + "/" + NomeDoArquivo + "." + FormatoDoArquivo;
    }

    /// <summary>
    /// Type filter used by Load; the formatter passes each type name it finds in the file to
    /// BindToType and creates whatever type is returned.
    /// </summary>
    class DadosDoJogoBinder : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            // Compares only the full type name and ignores assemblyName. For this nested class the
            // full name is SaveLoadData+DadosDoJogo, so renaming either class changes it and files
            // saved under the old name no longer resolve.
            if (typeName == typeof(DadosDoJogo).FullName)
            {
                return typeof(DadosDoJogo);
            }
            // Lets a DateTime type name resolve, as UltimoAnuncio_temp holds one.
            if (typeName == typeof(System.DateTime).FullName)
            {
                return typeof(System.DateTime);
            }
            // Any other name stops deserialization with this exception, which propagates out of
            // Load and out of PrimeiroUso when called from there.
            throw new SerializationException("Tipo não permitido no arquivo salvo: " + typeName);
        }
    }

    /// <summary>
    /// Snapshot written to and read from the file; each field mirrors one public field of
    /// SaveLoadData with a _temp suffix. BinaryFormatter records members by name, so renaming,
    /// removing or adding fields here changes what it expects, and files saved with the old field
    /// set may fail to load.
    /// </summary>
    [System.Serializable]
    class DadosDoJogo
    {
        public int level_temp;
        public float time_shoot_temp;
        public int dano_temp;
        public int ganho_moedas_temp;

        public int Patente_temp;
        public int Planetas_conquistados_temp;
        public int total_destruidos_freemode_temp;

        public int nivel_adaptativo_temp;
        public int medicoes_nivel_temp;
        public int medicao1_temp;
        public int medicao2_temp;
        public int medicao3_temp;
        public int medicao4_temp;
        public int medicao5_temp;
        public int medicao6_temp;
        public int medicao7_temp;
        public int medicao8_temp;
        public int medicao9_temp;
        public int medicao10_temp;

        public int LevelSpaceShip1_temp;
        public int LevelSpaceShip2_temp;
        public int LevelSpaceShip3_temp;
        public int LevelSpaceShip4_temp;
        public int LevelSpaceShip5_temp;
        public int LevelSpaceShip6_temp;
        public int LevelSpaceShip7_temp;
        public int LevelSpaceShip8_temp;
        public int LevelSpaceShip9_temp;
        public int LevelSpaceShip10_temp;

        public int quantidade_bonus_visto_temp;
        public System.DateTime UltimoAnuncio_temp;

        public bool Liberado_Spaceship1_temp;
        public bool Liberado_Spaceship2_temp;
        public bool Liberado_Spaceship3_temp;
        public bool Liberado_Spaceship4_temp;
        public bool Liberado_Spaceship5_temp;
        public bool Liberado_Spaceship6_temp;
        public bool Liberado_Spaceship7_temp;
        public bool Liberado_Spaceship8_temp;
        public bool Liberado_Spaceship9_temp;
        public bool Liberado_Spaceship10_temp;

        public bool primeira_jogada_temp;
        public bool sounds_temp;
        public bool music_temp;

        public string current_spaceship_temp;
        public int coins_temp;
        public int max_points_free_temp;
        public int max_time_free_temp;
        public int current_level_temp;
        public int max_points_level1_temp;
        public int max_points_level2_temp;
        public int max_points_level3_temp;
        public int max_points_level4_temp;
        public int max_points_level5_temp;
        public int max_points_level6_temp;
        public int max_points_level7_temp;
        public int max_points_level8_temp;
        public int max_points_level9_temp;
        public int max_points_level10_temp;
        public int int1_temp;
        public int int2_temp;
        public int int3_temp;
        public int int4_temp;
        public int int5_temp;
        public int int6_temp;
        public int int7_temp;
        public int int8_temp;
        public int int9_temp;
        public int int10_temp;
        public int int11_temp;
        public int int12_temp;
        public int int13_temp;
        public int int14_temp;
        public int int15_temp;
        public int int16_temp;
        public int int17_temp;
        public int int18_temp;
        public int int19_temp;
        public int int20_temp;
        public bool bool1_temp;
        public bool bool2_temp;
        public bool bool3_temp;
        public bool bool4_temp;
        public bool bool5_temp;
        public bool bool6_temp;
        public bool bool7_temp;
        public bool bool8_temp;
        public bool bool9_temp;
        public bool bool10_temp;
        public bool bool11_temp;
        public bool bool12_temp;
        public bool bool13_temp;
        public bool bool14_temp;
        public bool bool15_temp;
        public bool bool16_temp;
        public bool bool17_temp;
        public bool bool18_temp;
        public bool bool19_temp;
        public bool bool20_temp;
        public string string1_temp;
        public string string2_temp;
        public string string3_temp;
        public string string4_temp;
        public string string5_temp;
        public string string6_temp;
        public string string7_temp;
        public string string8_temp;
        public string string9_temp;
        public string string10_temp;
        public string string11_temp;
        public string string12_temp;
        public string string13_temp;
        public string string14_temp;
        public string string15_temp;
        public string string16_temp;
        public string string17_temp;
        public string string18_temp;
        public string string19_temp;
        public string string20_temp;
        public float float1_temp;
        public float float2_temp;
        public float float3_temp;
        public float float4_temp;
        public float float5_temp;
        public float float6_temp;
        public float float7_temp;
        public float float8_temp;
        public float float9_temp;
        public float float10_temp;
        public float float11_temp;
        public float float12_temp;
        public float float13_temp;
        public float float14_temp;
        public float float15_temp;
        public float float16_temp;
        public float float17_temp;
        public float float18_temp;
        public float float19_temp;
        public float float20_temp;
    }
}
