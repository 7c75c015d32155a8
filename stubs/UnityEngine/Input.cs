// Stand-in for UnityEngine.Input, Touch, Screen and SleepTimeout: one finger (touch 0 and mouse button 0) and keys
// that the host presses between frames, on a portrait 720 x 1280 screen (members the game uses).
namespace UnityEngine
{
    public static class Input
    {
        internal static bool fingerDown;
        internal static Vector2 fingerPosition;
        private static bool wasDown;
        private static Vector2 lastPosition;
        private static TouchPhase phase;

        public static Vector3 mousePosition => fingerPosition;

        // 1 while the finger is down and on the frame it lifts.
        public static int touchCount => fingerDown || wasDown ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0)
                throw new System.ArgumentException("Index out of bounds.");
            return new Touch { position = fingerPosition, phase = phase };
        }

        public static bool GetMouseButton(int button) => button == 0 && fingerDown;

        public static bool GetMouseButtonDown(int button) => button == 0 && fingerDown && phase == TouchPhase.Began;

        public static bool GetMouseButtonUp(int button) => button == 0 && !fingerDown && wasDown;

        // No keyboard or joystick axes on the phone.
        public static float GetAxis(string axisName) => 0f;

        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);

        // The finger's state for the frame about to run: null is up, a position is down there.
        internal static void BeginFrame(Vector2? finger)
        {
            bool before = fingerDown;
            lastPosition = fingerPosition;
            fingerDown = finger.HasValue;
            if (finger.HasValue)
            {
                fingerPosition = finger.Value;
                if (!before)
                {
                    lastPosition = fingerPosition;
                    phase = TouchPhase.Began;
                }
                else
                    phase = fingerPosition == lastPosition ? TouchPhase.Stationary : TouchPhase.Moved;
            }
            else if (before)
                phase = TouchPhase.Ended;
            wasDown = before && !fingerDown;
        }

        internal static void Reset()
        {
            fingerDown = false;
            wasDown = false;
            fingerPosition = Vector2.zero;
            lastPosition = Vector2.zero;
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    public static class Screen
    {
        public static int width => 720;

        public static int height => 1280;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
