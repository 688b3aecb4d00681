// Stand-in for the engine's UI, events and scene manager: only the members that src/ and the start
// call. Nothing is drawn; a Button runs its onClick listeners when the start taps it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(call => call());
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>How each scene is built, by name; the start registers them.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        /// <summary>The name of the scene on screen.</summary>
        public static string activeScene;
        static string pending;

        /// <summary>As in the engine, the scene is swapped once the current frame is over.</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static bool LoadPending()
        {
            if (pending == null) return false;
            PlayerLoop.Clear();
            activeScene = pending;
            pending = null;
            scenes[activeScene]();
            return true;
        }
    }
}
