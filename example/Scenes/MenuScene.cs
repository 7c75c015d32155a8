/*
 * "Menu_fases", the start menu: SceneLoader's buttons (free game, armory, credits, music, sound) and loading text,
 * the button labels of TextoMenuInicial and ControleTextos, and a button for each of GooglePlay's public methods.
 */
using UnityEngine;

/// <summary>
/// Builds the menu scene: a camera and a canvas, with the SceneLoader, its text, five buttons and
/// four sound and music sprites under the canvas, two label holders, and GooglePlay with one button
/// per action. Each Kit.Button gets the matching script method as its onClick listener, so a
/// "click" command on the button's name runs that method.
/// </summary>
public static class MenuScene
{
    public static void Build()
    {
        Kit.Camera();
        var canvas = Kit.Canvas();

        var loader = Kit.Obj("SceneLoader", canvas).AddComponent<SceneLoader>();
        loader.loadingText = Kit.Text("loadingText", canvas);
        // The listeners are method groups bound to this loader instance, so the SceneLoader must
        // exist before its buttons are made.
        loader.freeGame = Kit.Button("freeGame", canvas, loader.FreeGame);
        loader.arsenal = Kit.Button("arsenal", canvas, loader.Upgrades);
        loader.info = Kit.Button("info", canvas, loader.Creditos);
        loader.btnMusic = Kit.Button("btnMusic", canvas, loader.SetaMusica);
        loader.btnSound = Kit.Button("btnSound", canvas, loader.SetaSons);
        loader.Sound = Kit.Sprite("Sound");
        loader.SoundOff = Kit.Sprite("SoundOff");
        loader.Music = Kit.Sprite("Music");
        loader.MusicOff = Kit.Sprite("MusicOff");

        var textoMenu = Kit.Obj("TextoMenuInicial", canvas).AddComponent<TextoMenuInicial>();
        // TextoMenuInicial takes TextMeshPro labels and ControleTextos takes plain Text ones. Each
        // set sits under its own holder rather than the canvas.
        textoMenu.txtButtonUpagrade = Kit.Tmp("txtButtonUpagrade", textoMenu.transform);
        textoMenu.txtButtonGame = Kit.Tmp("txtButtonGame", textoMenu.transform);
        textoMenu.txtButtonCreditos = Kit.Tmp("txtButtonCreditos", textoMenu.transform);

        var textos = Kit.Obj("ControleTextos", canvas).AddComponent<ControleTextos>();
        textos.txtButtonUpagrade = Kit.Text("txtButtonUpagrade", textos.transform);
        textos.txtButtonGame = Kit.Text("txtButtonGame", textos.transform);
        textos.txtButtonCreditos = Kit.Text("txtButtonCreditos", textos.transform);
        textos.txtButtonConfig = Kit.Text("txtButtonConfig", textos.transform);

        var googlePlay = Kit.Obj("GooglePlay", canvas).AddComponent<GooglePlay>();
        // No field holds these buttons. They are named after the methods they run, which is how
        // "click" finds them.
        Kit.Button("Login", canvas, googlePlay.Login);
        Kit.Button("UnlockAchievement", canvas, googlePlay.UnlockAchievement);
        Kit.Button("Press5Times", canvas, googlePlay.Press5Times);
        Kit.Button("Post5000", canvas, googlePlay.Post5000);
        Kit.Button("ShowLeaderBoard", canvas, googlePlay.ShowLeaderBoard);
        Kit.Button("ShowSpecificLeaderBoard", canvas, googlePlay.ShowSpecificLeaderBoard);
        Kit.Button("ShowAchievements", canvas, googlePlay.ShowAchievements);
        Kit.Button("LogOut", canvas, googlePlay.LogOut);
    }
}
