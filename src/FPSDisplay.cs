/*
 * Holds a UI text reference and a public frame-time value; its per-frame update performs no work.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSDisplay : MonoBehaviour
{
    public Text fpsText;
    public float deltaTime = 0;

    void Update()
    {
        
        
    }
}
