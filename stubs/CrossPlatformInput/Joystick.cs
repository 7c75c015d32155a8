// Stand-in for Standard Assets' on-screen Joystick: dragged by the finger within MovementRange pixels of where it
// rests, it sets the "Horizontal" and "Vertical" virtual axes of CrossPlatformInputManager to -1..1.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        public int MovementRange = 100;
        public string horizontalAxisName = "Horizontal";
        public string verticalAxisName = "Vertical";

        private Vector3 startPosition;

        void OnEnable()
        {
            startPosition = transform.position;
            SetAxes(Vector2.zero);
        }

        void OnDisable()
        {
            CrossPlatformInputManager.RemoveVirtualAxis(horizontalAxisName);
            CrossPlatformInputManager.RemoveVirtualAxis(verticalAxisName);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
        }

        public void OnDrag(PointerEventData eventData)
        {
            Vector2 offset = new Vector2(
                Mathf.Clamp(eventData.position.x - startPosition.x, -MovementRange, MovementRange),
                Mathf.Clamp(eventData.position.y - startPosition.y, -MovementRange, MovementRange));
            transform.position = startPosition + (Vector3)offset;
            SetAxes(offset / MovementRange);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            transform.position = startPosition;
            SetAxes(Vector2.zero);
        }

        /// <summary>
        /// Both axes are always set: unlike the Standard Assets joystick, whose axesToUse option
        /// can drive only the horizontal or only the vertical axis, this stub has no such option.
        /// </summary>
        private void SetAxes(Vector2 value)
        {
            CrossPlatformInputManager.SetVirtualAxis(horizontalAxisName, value.x);
            CrossPlatformInputManager.SetVirtualAxis(verticalAxisName, value.y);
        }
    }
}
