/*
 * Holds inspector references to a camera, five background objects and a planet; Start and Update
 * are empty, so the references are only stored.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public Camera mainCamera;

    public GameObject fundo1;
    public GameObject fundo2;
    public GameObject fundo3;
    public GameObject fundo4;
    public GameObject fundo5;
    public GameObject planeta;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

     
    }
}
