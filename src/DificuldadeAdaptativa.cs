/*
 * Adapts the free mode's difficulty to how long the player survives. DefineNivelAdapativo grades
 * a round's time into a level from 1 to 5 (3 is normal; the tempo_nivel fields are the upper
 * bounds in seconds of levels 1 to 4), drops the oldest of the last medicoes_nivel grades kept in
 * SaveLoadData.medicao1.., adds the new one, and stores their rounded average as
 * SaveLoadData.nivel_adaptativo, which it returns. The caller saves.
 */
using UnityEngine;

public class DificuldadeAdaptativa : MonoBehaviour
{
    public int tempo_nivel1 = 30;
    public int tempo_nivel2 = 60;
    public int tempo_nivel3 = 120;
    public int tempo_nivel4 = 240;

    private GameObject saveload;

    void Start()
    {
        saveload = GameObject.Find("SaveLoad");
    }

    public int DefineNivelAdapativo(int total_time)
    {
        int nivel = 5;
        if (total_time < tempo_nivel4)
        {
            nivel = 4;
        }
        if (total_time < tempo_nivel3)
        {
            nivel = 3;
        }
        if (total_time < tempo_nivel2)
        {
            nivel = 2;
        }
        if (total_time < tempo_nivel1)
        {
            nivel = 1;
        }

        SaveLoadData dados = saveload.GetComponent<SaveLoadData>();
        int[] medicoes = { dados.medicao1, dados.medicao2, dados.medicao3, dados.medicao4, dados.medicao5, dados.medicao6, dados.medicao7, dados.medicao8, dados.medicao9, dados.medicao10 };
        int quantidade = dados.medicoes_nivel;

        // The grades move one place toward medicao1 and the new one takes the last place.
        int soma = nivel;
        for (int i = 0; i < quantidade - 1; i++)
        {
            medicoes[i] = medicoes[i + 1];
            soma += medicoes[i];
        }
        medicoes[quantidade - 1] = nivel;

        dados.medicao1 = medicoes[0];
        dados.medicao2 = medicoes[1];
        dados.medicao3 = medicoes[2];
        dados.medicao4 = medicoes[3];
        dados.medicao5 = medicoes[4];
        dados.medicao6 = medicoes[5];
        dados.medicao7 = medicoes[6];
        dados.medicao8 = medicoes[7];
        dados.medicao9 = medicoes[8];
        dados.medicao10 = medicoes[9];

        dados.nivel_adaptativo = Mathf.RoundToInt((float)soma / quantidade);
        return dados.nivel_adaptativo;
    }
}
