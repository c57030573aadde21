// Stand-in for the Unity engine: its own part, the input of a frame and the frame itself.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Input
    {
        internal static string key;
        internal static bool mouseDown;
        internal static bool mouseHeld;

        public static bool GetKeyDown(string name) => name == key;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
    }

    public static class Engine
    {
        /// <summary>The scene: every GameObject made since it was last cleared.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>
        /// Runs one frame with this key pressed and the left mouse button pressed or held: Start on each
        /// MonoBehaviour that has not started yet, then Update on each.
        /// </summary>
        public static void Frame(string key, bool mouseDown, bool mouseHeld)
        {
            Input.key = key;
            Input.mouseDown = mouseDown;
            Input.mouseHeld = mouseHeld;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}
