/*
 * An on-screen stick: while a finger presses or drags it, InputVector is the direction from the
 * stick's resting point to the finger, divided by raio (in screen pixels) and held to length 1;
 * when the finger lifts it returns to zero. touch reads InputVector.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VirtualJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public float raio = 100f;
    public Vector3 InputVector;

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 deslocamento = (Vector3)eventData.position - transform.position;
        deslocamento.z = 0;
        InputVector = Vector3.ClampMagnitude(deslocamento / raio, 1f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        InputVector = Vector3.zero;
    }
}
