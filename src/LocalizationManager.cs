/*
 * Gives the game's words in English, Portuguese or Spanish. Awake sets the static instance, keeps
 * the object across scenes and reads the word table shipped as Resources/Localization: one line
 * per key, "key;EN;PT;ES". SetLang chooses the language ("EN", "PT" or "ES"; any other value falls
 * back to English) and GetWord returns the key's word in it, or the key itself when the table has
 * no such key.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : MonoBehaviour
{
    public static LocalizationManager instance;

    public string lang = "EN";

    private static readonly string[] idiomas = { "EN", "PT", "ES" };
    private Dictionary<string, string[]> palavras = new Dictionary<string, string[]>();

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        string tabela = Resources.Load<TextAsset>("Localization").text;
        foreach (string linha in tabela.Split('\n'))
        {
            string[] colunas = linha.Trim('\r').Split(';');
            // The first line names the columns; lines without all three words are skipped.
            if (colunas.Length == idiomas.Length + 1 && colunas[0] != "key")
            {
                palavras[colunas[0]] = new string[] { colunas[1], colunas[2], colunas[3] };
            }
        }
    }

    public void SetLang(string language)
    {
        lang = System.Array.IndexOf(idiomas, language) >= 0 ? language : "EN";
    }

    public string GetWord(string key)
    {
        string[] traducoes;
        if (palavras.TryGetValue(key, out traducoes))
        {
            return traducoes[System.Array.IndexOf(idiomas, lang)];
        }
        return key;
    }
}
