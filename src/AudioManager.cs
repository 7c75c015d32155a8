/*
 * Keeps one persistent audio manager across scenes and runs background music plus a timed laser
 * loop. Each frame it plays random game music in the "SpaceShip" scene and random menu music
 * elsewhere, starting a new clip whenever the current one ends. When music is disabled in
 * SaveLoadData, both music sources stay stopped. Other code can set tocaefeito, laser and
 * time_efeito to have efeitos[laser] replayed every time_efeito seconds while a player exists and
 * sounds are on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioClip[] musicasMenu;
    public AudioSource TocaMusicasMenu;
    public AudioClip[] musicasGame;
    public AudioSource TocaMusicasGame;
    private GameObject player;
    public AudioClip[] efeitos;
    public AudioSource TocaEfeitos;
    public AudioSource TocaLaser;
    public AudioSource TocaImpactos;
    public bool tocaefeito;
    private bool tocandoefeito;
    public float time_efeito;
    public bool tocaimpacto;
    private bool tocandoimpacto;
    public float time_impacto;

    public int laser;

    void Awake()
    {
        // The first instance survives scene loads, and any later copy destroys itself, so the
        // inspector settings of the first one are the ones kept.
        if(instance == null) {
            instance = this;
            DontDestroyOnLoad(gameObject);
        } else {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(SaveLoadData.instance.music) {
            if(SceneManager.GetActiveScene().name == "SpaceShip") {
                TocaMusicasMenu.Stop();
                // The isPlaying check means a clip is replaced only after it finishes.
                if (!TocaMusicasGame.isPlaying)
                {
                    TocaMusicasGame.clip = GetRandomGame();
                    TocaMusicasGame.Play();
                }
            } else {
                TocaMusicasGame.Stop();
                if (!TocaMusicasMenu.isPlaying)
                {
                    TocaMusicasMenu.clip = GetRandomMenu();
                    TocaMusicasMenu.Play();
                }
            }
        } else {
            TocaMusicasGame.Stop();
            TocaMusicasMenu.Stop();
        }

        // With no player cached, the laser gate is reopened so the next check can try again.
        if(!player) {
            tocandoefeito=false;
        }
        tocandoimpacto=false;

        // tocandoefeito blocks a second start until the TocaEfeito coroutine finishes. For
        // example, time_efeito 0.2 gives about five laser plays per second.
        if(tocaefeito==true && tocandoefeito==false) {
           
            PlayLasers(laser,time_efeito);
        }
        
    }

    AudioClip GetRandomMenu()
    {
        // Random.Range with ints excludes the upper bound, so the index is always valid for a
        // non-empty array.
        return musicasMenu[Random.Range(0, musicasMenu.Length)];
    }

    AudioClip GetRandomGame()
    {
        return musicasGame[Random.Range(0, musicasGame.Length)];
    }

    public void PlayLasers(int index,float time) {
        player=GameObject.FindGameObjectWithTag("Player");
        // If the player is missing or sounds are off, the gate stays closed and nothing plays.
        if(SaveLoadData.instance.sounds && player) {
            TocaLaser.clip=efeitos[index];
            tocandoefeito=true;
            StartCoroutine(TocaEfeito(time));
        }
    }

    IEnumerator TocaEfeito(float time) {
        TocaLaser.Play();
        yield return new WaitForSeconds(time);
        tocandoefeito=false;
    }

    public void PlayEfeitos(int index) {
        if(SaveLoadData.instance.sounds) {
            TocaEfeitos.clip=efeitos[index];
            TocaEfeitos.Play();
        }
    }
}
