// Stand-in for the Unity engine's UI and navigation parts (UnityEngine.UI, UnityEngine.AI): a plain
// replacement, not a rebuild, with only the members that the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
    public class Button : Behaviour { }
}

namespace UnityEngine.AI
{
    /// <summary>Keeps where the zombie is sent and how fast; nothing walks here.</summary>
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public float speed;
        public bool isStopped;
        public void Stop() => isStopped = true;
    }
}
