/*
 * Starts loading the Menu_fases scene asynchronously and shows its progress each frame as a whole
 * percentage in load_text; Unity switches scenes itself when loading completes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class Load_inicial : MonoBehaviour {

    public TextMeshProUGUI load_text;

    private bool in_load;
    private AsyncOperation asyncLoad;
    // Use this for initialization
    void Start () {

        in_load = true;
        asyncLoad = SceneManager.LoadSceneAsync("Menu_fases");

    }
	
	// Update is called once per frame
	void Update () {
        if (in_load)
        {
            // Progress of 0.456 shows as 46%.
            load_text.text = Mathf.RoundToInt(asyncLoad.progress * 100).ToString() + "%";
        }


    }
}
