// Stand-in for UnityEngine.Time: game time advanced by the host one fixed frame at a time (members the game uses).
using System;

namespace UnityEngine
{
    public static class Time
    {
        private static float scale = 1f;
        private static double elapsed;

        public static float time => (float)elapsed;

        // Host.FrameTime * timeScale.
        public static float deltaTime { get; internal set; }

        public static float smoothDeltaTime => deltaTime;

        public static float timeScale
        {
            get => scale;
            set => scale = value < 0f ? 0f : value;
        }

        internal static int frameCount;

        // Summed in double, rounded to the microsecond, so that 50 frames make exactly one second.
        internal static void Advance(double seconds) => elapsed = Math.Round(elapsed + seconds, 6);

        internal static void Restart()
        {
            elapsed = 0;
            deltaTime = 0f;
            scale = 1f;
            frameCount = 0;
        }
    }
}
