/*
 * The game-over scene's display manager. Other scripts reach it through the static Instance
 * method, which finds the first active DisplayManager in the scene and caches it, as
 * ModalFimJogoManager.Instance does.
 */
using UnityEngine;

public class DisplayManager : MonoBehaviour
{
    private static DisplayManager displayManager;

    public static DisplayManager Instance()
    {
        if (!displayManager)
        {
            displayManager = FindObjectOfType(typeof(DisplayManager)) as DisplayManager;

            if (!displayManager)
            {
                Debug.LogError("There needs to be one active DisplayManager script on a GameObject in your scene.");
            }
        }

        return displayManager;
    }
}
