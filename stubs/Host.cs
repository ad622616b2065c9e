// Plain stand-ins for BepInEx, the Unity engine and the game: only what the plugin uses.
namespace UnityEngine
{
    public class MonoBehaviour { }

    public static class Time
    {
        // Set by the host each frame
        public static float time;
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }

    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }
}

public class Character
{
    public static Character localCharacter;
    public CharacterData data = new();
}

public class CharacterData
{
    public float currentStamina, currentRagdollControll = 1f, fallSeconds;
    public bool passedOut, fullyPassedOut;
}
