// The loading screen, the menu, music and sound, the language and the saved progress, played from the start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts a fresh game through TestHost.Start, advances it with Host.Step or Host.Run,
/// taps UI objects by name with TestHost.Click, and then checks the active scene, component values
/// and the lines in TestHost.Output.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// Read anew on each use, so it reflects a scene switch made by any earlier step.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Scans the whole output since the last start, so an error logged by any earlier step fails
    /// the test; the test that expects an error does not call this.
    /// </summary>
    static void NoErrors() => Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));

    [Fact]
    public void LoadingScreenShowsItsPercentThenTheMenu()
    {
        TestHost.Start();
        var shown = new List<string>();
        // The 150-frame cap only stops a hang; the loop ends early only once the scene leaves
        // Main, so hitting the cap makes the assertion below fail.
        for (int frame = 0; frame < 150 && Scene == "Main"; frame++)
        {
            Host.Step();
            var loadText = GameObject.Find("load_text");
            // The loading text may be absent on a frame, so only frames that show it add an entry.
            if (loadText != null) shown.Add(loadText.GetComponent<TextMeshProUGUI>().text);
        }
        Assert.Equal("Menu_fases", Scene);
        Assert.All(shown, text => Assert.Matches(@"^\d+%$", text));
        // Every entry must read like 42%, and at least three different values are required, so the
        // percentage has to change while loading.
        Assert.True(shown.Distinct().Count() > 2);
        NoErrors();
    }

    /// <summary>
    /// Each row clicks one menu button, then a different one while the first load is pending; the
    /// scene reached must still be the first button's.
    /// </summary>
    [Theory]
    [InlineData("freeGame", "SpaceShip", "info")]
    [InlineData("arsenal", "UpgradeControl", "freeGame")]
    [InlineData("info", "Credits", "arsenal")]
    public void MenuButtonOpensItsSceneAndLocksTheMenu(string button, string scene, string other)
    {
        TestHost.Start();
        Host.Run(3);
        TestHost.Click(button);
        // Checked with no frame in between, so the click itself must set the loading text and lock
        // all three buttons.
        Assert.Matches(@"^Loading: \d+%$", GameObject.Find("loadingText").GetComponent<Text>().text);
        foreach (var name in new[] { "freeGame", "arsenal", "info" })
            Assert.False(GameObject.Find(name).GetComponent<Button>().interactable);
        TestHost.Click(other);
        Host.Run(1);
        Assert.Equal(scene, Scene);
        NoErrors();
    }

    [Fact]
    public void MusicAndSoundTogglesAreSavedAndSurviveARestart()
    {
        // The returned folder holds the save file, and Restart(folder) starts the game again on
        // that same folder, so saved settings carry over.
        string folder = TestHost.Start();
        Host.Run(3);
        Assert.True(AudioManager.instance.TocaMusicasMenu.isPlaying);
        TestHost.Click("btnMusic");
        TestHost.Click("btnSound");
        Assert.False(AudioManager.instance.TocaMusicasMenu.isPlaying);
        Assert.Equal("MusicOff", GameObject.Find("btnMusic").GetComponent<Image>().sprite.name);
        Assert.Equal("SoundOff", GameObject.Find("btnSound").GetComponent<Image>().sprite.name);
        // With sounds off, playing an effect must leave its source silent.
        AudioManager.instance.PlayEfeitos(10);
        Assert.False(AudioManager.instance.TocaEfeitos.isPlaying);

        TestHost.Restart(folder);
        Host.Run(3);
        Assert.False(SaveLoadData.instance.music);
        Assert.False(SaveLoadData.instance.sounds);
        Assert.False(AudioManager.instance.TocaMusicasMenu.isPlaying);
        // Clicking again turns both back on, and the music button's sprite returns to Music.
        TestHost.Click("btnMusic");
        TestHost.Click("btnSound");
        Assert.True(AudioManager.instance.TocaMusicasMenu.isPlaying);
        Assert.Equal("Music", GameObject.Find("btnMusic").GetComponent<Image>().sprite.name);
        AudioManager.instance.PlayEfeitos(10);
        Assert.True(AudioManager.instance.TocaEfeitos.isPlaying);

        // Entering the game must swap the menu music for the game music.
        TestHost.Click("freeGame");
        Host.Run(1);
        Assert.True(AudioManager.instance.TocaMusicasGame.isPlaying);
        Assert.False(AudioManager.instance.TocaMusicasMenu.isPlaying);
        NoErrors();
    }

    /// <summary>
    /// The column is the language's index in Localization.csv after the key column: 1 English, 2
    /// Portuguese, 3 Spanish.
    /// </summary>
    [Theory]
    [InlineData(SystemLanguage.English, 1)]
    [InlineData(SystemLanguage.Portuguese, 2)]
    [InlineData(SystemLanguage.Spanish, 3)]
    public void LabelsAreInTheSystemLanguage(SystemLanguage language, int column)
    {
        // Skips the header, splits on semicolons and maps column 0 to the chosen column; a
        // duplicated key makes ToDictionary throw and a short row throws on the index, failing the
        // test before the game starts.
        var table = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.csv"))
            .Skip(1).Select(line => line.Split(';')).ToDictionary(columns => columns[0], columns => columns[column]);
        // Keys whose translation differs from the key itself; a label equal to one of them shows
        // an untranslated key. Keys translated to the same word are left out, since showing them
        // is correct.
        var keysShown = table.Where(entry => entry.Key != entry.Value).Select(entry => entry.Key).ToList();
        void NoKeyShown()
        {
            // Only active objects are checked, on both kinds of text component; an absent
            // component yields null, which no key equals.
            foreach (var gameObject in Host.SceneObjects.Where(o => o.activeInHierarchy))
                foreach (var text in new[] { gameObject.GetComponent<Text>()?.text, gameObject.GetComponent<TextMeshProUGUI>()?.text })
                    Assert.DoesNotContain(text, keysShown);
        }

        TestHost.Start(language);
        Host.Run(3);
        var menu = UnityEngine.Object.FindObjectOfType<TextoMenuInicial>();
        var textos = UnityEngine.Object.FindObjectOfType<ControleTextos>();
        // The same three menu labels are expected in both TextoMenuInicial and ControleTextos,
        // plus the config label, in this order.
        Assert.Equal(new[] { table["Upgrade"], table["Game"], table["Credits"], table["Upgrade"], table["Game"], table["Credits"], table["Config"] },
            new[] { menu.txtButtonUpagrade.text, menu.txtButtonGame.text, menu.txtButtonCreditos.text, textos.txtButtonUpagrade.text,
                textos.txtButtonGame.text, textos.txtButtonCreditos.text, textos.txtButtonConfig.text });
        NoKeyShown();

        TestHost.Click("freeGame");
        Host.Run(1);
        Assert.Equal(table["Tap"], UnityEngine.Object.FindObjectOfType<TextoGame>().txtTextScreen.text);
        // After TestOk is clicked, the end-of-game labels must be translated too.
        TestHost.Click("TestOk");
        var fimJogo = UnityEngine.Object.FindObjectOfType<ModalFimJogoManager>();
        Assert.Equal(new[] { table["Abatidos"], table["Moedas"], table["TempoTotal"] },
            new[] { fimJogo.Abatidos.text, fimJogo.MoedasGanhas.text, fimJogo.TempoTotal.text });
        NoKeyShown();

        // Loaded straight through SceneManager rather than by a button, and looked up only after a
        // frame has run.
        SceneManager.LoadScene("UpgradeControl");
        Host.Run(1);
        var upgrade = UnityEngine.Object.FindObjectOfType<TextoUpgrade>();
        Assert.Equal(new[] { table["SpaceShips"], table["Energy"], table["Speed"], table["DamageCol"], table["Level"] },
            new[] { upgrade.txtSpaceShips.text, upgrade.txtEnergiaNave.text, upgrade.txtSpeedNave.text, upgrade.txtDanoNave.text, upgrade.txtLevelNave.text });
        var armory = UnityEngine.Object.FindObjectOfType<ScrollViewControl>();
        Assert.Equal(new[] { table["Insuficiente"], table["TirosSegundo"], table["DanoPercentual"] },
            new[] { armory.coinsinsuficient.text, armory.textotirossegundo.text, armory.textodano.text });
        // Only the start is fixed: the label, then " $$ ", then whatever price follows.
        Assert.StartsWith(table["BtnUpTiros"] + " $$ ", armory.textoBtnUpTiros.text);
        TestHost.Click("SpaceShip2");
        var modal = UnityEngine.Object.FindObjectOfType<ModalUpgradesManager>();
        // The coins text starts with the Disponivel label and a space; the number after it is not
        // checked.
        Assert.StartsWith(table["Disponivel"] + " ", modal.coins.text);
        Assert.Contains(table["InfoNave2"], modal.Info.text);
        NoKeyShown();
        NoErrors();
    }

    [Fact]
    public void FirstRunSavesTheDefaultsAndALaterRunLoadsTheSave()
    {
        string folder = TestHost.Start();
        Host.Run(1);
        string file = SaveLoadData.instance.DiretorioDoArquivo;
        // The save path must lie directly in the folder TestHost.Start returned.
        Assert.Equal(folder, Path.GetDirectoryName(file));
        Assert.True(File.Exists(file));

        TestHost.Restart(folder);
        Host.Run(1);
        var save = SaveLoadData.instance;
        // First-run defaults: 5 coins, level 1, ship nave1_1, music and sounds on.
        Assert.Equal((5, 1, "nave1_1", true, true), (save.coins, save.level, save.current_spaceship, save.music, save.sounds));
        save.coins = 1234;
        save.current_spaceship = "nave2_1";
        // Saved explicitly; the restart below must read these values back.
        save.Save();

        TestHost.Restart(folder);
        Host.Run(1);
        Assert.Equal((1234, "nave2_1"), (SaveLoadData.instance.coins, SaveLoadData.instance.current_spaceship));
        NoErrors();
    }

    [Fact]
    public void SaveRoundTripsEveryFieldLoadReads()
    {
        string folder = TestHost.Start();
        Host.Run(1);
        // Every public instance field except the file-name settings whose names end in DoArquivo.
        var fields = typeof(SaveLoadData).GetFields().Where(field => !field.IsStatic && !field.Name.EndsWith("DoArquivo")).ToList();
        var written = new Dictionary<string, object>();
        int seed = 7;
        foreach (var field in fields)
        {
            // Each field gets a distinct value from a seed counting up from 7: an int gets the
            // seed, a float seed + 0.5, a bool true on even seeds, a string "s" + seed, and any
            // other type a DateTime shifted by seed minutes, so a field of yet another type makes
            // SetValue throw. For example, the third field, seed 9, gets 9, 9.5f, false or "s9".
            object value = field.FieldType == typeof(int) ? seed : field.FieldType == typeof(float) ? seed + 0.5f
                : field.FieldType == typeof(bool) ? seed % 2 == 0 : field.FieldType == typeof(string) ? "s" + seed
                : (object)new DateTime(2020, 1, 1).AddMinutes(seed);
            field.SetValue(SaveLoadData.instance, value);
            written[field.Name] = value;
            seed++;
        }
        SaveLoadData.instance.Save();

        TestHost.Restart(folder);
        Host.Run(1);
        foreach (var field in fields)
            Assert.True(written[field.Name].Equals(field.GetValue(SaveLoadData.instance)), field.Name);
    }

    /// <summary>
    /// A serializable type other than SaveLoadData, carrying a coins value the game must not take.
    /// </summary>
    [Serializable]
    public class Intruder { public int coins = 999; }

    [Fact]
    public void LoadRefusesASaveFileHoldingAnotherType()
    {
        string folder = TestHost.Start();
        // The instance and its file-name fields already exist right after Start, before any frame
        // runs, so the file can be planted first.
        var save = SaveLoadData.instance;
        using (var stream = File.Create(Path.Combine(folder, save.NomeDoArquivo + "." + save.FormatoDoArquivo)))
#pragma warning disable SYSLIB0011
            new BinaryFormatter().Serialize(stream, new Intruder());
#pragma warning restore SYSLIB0011
        Host.Run(1);
        // The refusal must be logged as an error line naming SerializationException.
        Assert.Contains(TestHost.Output, line => line.StartsWith("error: SerializationException"));
        // Coins end at 0: neither the intruder's 999 nor the first-run default of 5 checked in the
        // test above.
        Assert.Equal(0, SaveLoadData.instance.coins);
    }
}
