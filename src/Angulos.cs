/*
 * Logs, every frame, the unsigned angle in degrees between the fixed vectors (1000, 0) and (1,
 * 100), which is about 89.4 because the second vector is only slightly tilted from straight up.
 */
using UnityEngine;

public class Angulos : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 PointA = new Vector2(1000.0f, 0.0f);
        Vector2 PointB = new Vector2(1.0f, 100.0f);

        float Angle = Vector2.Angle(PointA, PointB);

        Debug.Log("Angle of PointA to PointB is " + Angle);
    }
}
