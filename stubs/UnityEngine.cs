// A plain stand-in for the Unity engine: only the types that src/EHZxonlf.cs names, with empty bodies.
namespace UnityEngine
{
    public class Object
    {
    }

    public static class Random
    {
    }

    public enum KeyCode
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
    }
}
