// Stand-in for the Unity engine's enums that the game and the host use (values as in Unity).
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Space = 32,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11,
    }

    public enum SystemLanguage
    {
        English = 10,
        Portuguese = 28,
        Spanish = 34,
    }

    public enum Space
    {
        World = 0,
        Self = 1,
    }

    public enum ForceMode
    {
        Force = 0,
        Acceleration = 5,
    }

    public enum ForceMode2D
    {
        Force = 0,
        Impulse = 1,
    }

    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezeAll = 7,
    }
}
