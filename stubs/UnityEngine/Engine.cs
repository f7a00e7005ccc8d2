// Stands in for the Unity engine's player loop: the scene list, fixed frames, messages, coroutines
// and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 32;
        public static List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static Action pendingScene;
        static bool building;

        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            pendingScene = null;
            Time.timeScale = 1;
            Time.realtimeSinceStartup = 0;
            Application.hasQuit = false;
        }

        public static void Frame()
        {
            // Real time grows by exactly one frame length per frame here, not by the wall clock as
            // Unity's realtimeSinceStartup does.
            Time.realtimeSinceStartup += FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            // Start and Update reach a component whatever its enabled flag, whereas Unity skips
            // disabled scripts.
            foreach (var c in ActiveComponents().Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            foreach (var c in ActiveComponents())
            {
                Send(c, "Update");
            }
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.gameObject.destroyed)
                {
                    coroutines.Remove(co);
                }
                else if (!(co.routine.Current is WaitForSecondsRealtime wait && Time.realtimeSinceStartup < wait.until))
                {
                    Safe(() => { if (!co.routine.MoveNext()) coroutines.Remove(co); });
                }
            }
            if (pendingScene != null)
            {
                var build = pendingScene;
                pendingScene = null;
                objects.ForEach(g => g.destroyed = !g.kept);
                objects.RemoveAll(g => g.destroyed);
                building = true;
                build();
                building = false;
                Refresh();
            }
        }

        // Lazy, so that a component deactivated by an earlier one in the same pass is skipped.
        static IEnumerable<Component> ActiveComponents() =>
            objects.ToArray().SelectMany(g => g.components.ToArray()).Where(c => c.gameObject.activeInHierarchy);

        internal static void Load(Action build, object scene)
        {
            if (build == null)
            {
                Debug.Log("Scene " + scene + " couldn't be loaded: it is not in the build's scene list");
            }
            pendingScene = build ?? pendingScene;
        }

        // Sends Awake and OnEnable to the components of each object that has become active in the hierarchy.
        internal static void Refresh()
        {
            foreach (var g in building ? new GameObject[0] : objects.ToArray())
            {
                if (!g.activeInHierarchy)
                {
                    g.enabledSent = false;
                }
                else if (!g.enabledSent)
                {
                    g.enabledSent = true;
                    foreach (var c in g.components.ToArray())
                    {
                        if (!c.awoken)
                        {
                            c.awoken = true;
                            Send(c, "Awake");
                        }
                        if (g.activeInHierarchy)
                        {
                            Send(c, "OnEnable");
                        }
                    }
                }
            }
        }

        internal static void Send(Component c, string methodName) =>
            Safe(() => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));

        // As in Unity, an exception in a script is logged and the player goes on.
        public static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException ? e.InnerException : e);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, realtimeSinceStartup;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool hasQuit;

        /// <summary>
        /// Only logs the address, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

        public static void Quit()
        {
            PlayerPrefs.Save();
            hasQuit = true;
        }

        public static void LoadLevelAsync(string name) => Engine.Load(Engine.scenes.Find(s => s.name == name).build, name);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(Engine.scenes.ElementAtOrDefault(sceneBuildIndex).build, sceneBuildIndex);
    }
}
