/*
 * "Main", the first scene: the loading screen (Load_inicial and its percentage) and the objects kept across
 * scenes: SaveLoad, AudioManager, Admob, Language and LocalizationManager.
 */
using UnityEngine;

public static class MainScene
{
    public static void Build()
    {
        Kit.Camera();
        var canvas = Kit.Canvas();
        Kit.Obj("Load_inicial").AddComponent<Load_inicial>().load_text = Kit.Tmp("load_text", canvas);

        var saveLoad = Kit.Obj("SaveLoad").AddComponent<SaveLoadData>();
        saveLoad.NomeDoArquivo = "dados";
        saveLoad.FormatoDoArquivo = "dat";

        var audio = Kit.Obj("AudioManager").AddComponent<AudioManager>();
        audio.musicasMenu = Kit.Clips("musicaMenu", 1);
        audio.musicasGame = Kit.Clips("musicaGame", 1);
        audio.efeitos = Kit.Clips("efeito", 16);
        Kit.FillSlots(audio);

        Kit.Obj("Admob").AddComponent<Admob>();
        Kit.Obj("Language").AddComponent<Language>();
        Kit.Obj("LocalizationManager").AddComponent<LocalizationManager>();
    }
}
