/*
 * Animates a floating score label that rises 0.3 units every frame and fades to clear over
 * fadeOutTime. It is destroyed 1.5 seconds after it appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Controle_texto_pontos : MonoBehaviour
{
    public float fadeOutTime = 1.5f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(KillOnAnimationEnd());
        StartCoroutine(FadeOutRoutine());
    }

    // Update is called once per frame
    void Update()
    {
        // The rise is per frame, not per second, so it is faster at higher frame rates.
        transform.position=new Vector2(transform.position.x,transform.position.y+0.3f);
    }

    private IEnumerator KillOnAnimationEnd()
    {
         yield return new WaitForSeconds(1.5f);
         Destroy(this.gameObject);    
    }
 
    private IEnumerator FadeOutRoutine()
    {
        TextMeshProUGUI text = GetComponent<TextMeshProUGUI>();
        Color originalColor = text.color;
        for (float t = 0.01f; t < fadeOutTime; t += Time.deltaTime)
        {
            // Mathf.Min keeps the blend at most 1. For example, with fadeOutTime 1.5, t=0.75 gives
            // half-faded text.
            text.color = Color.Lerp(originalColor,Color.clear, Mathf.Min(1, t / fadeOutTime));
            yield return null;
        }
    }
}
