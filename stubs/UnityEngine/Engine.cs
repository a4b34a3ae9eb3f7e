// Stand-in for the Unity engine: the frame loop, the simulated clock and scene loading that the
// host drives, and what Debug printed and the audio played for the host to show.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        public static readonly List<string> sounds = new List<string>();
        public static double time;
        public static string sceneName;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static int frameCount;
        static int pendingScene = -1;

        /// <summary>
        /// True while a coroutine waits or a scene load is pending.
        /// </summary>
        public static bool busy => coroutines.Count > 0 || pendingScene >= 0;

        /// <summary>
        /// Adds a scene at the next build index; build creates its objects.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>
        /// Forgets every object, coroutine, scene and message, and reads PlayerPrefs again.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            log.Clear();
            sounds.Clear();
            coroutines.Clear();
            scenes.Clear();
            time = 0;
            frameCount = 0;
            pendingScene = -1;
            sceneName = null;
            PlayerPrefs.Load();
        }

        /// <summary>
        /// Takes an object and its children out of the scene, as a prefab asset is: it gets no
        /// frames and no scene load destroys it, while its clones belong to the scene.
        /// </summary>
        public static void MakePrefab(GameObject gameObject)
        {
            objects.RemoveAll(other => other == gameObject || other.transform.parent?.gameObject == gameObject);
        }

        internal static void LoadScene(int index)
        {
            pendingScene = index;
        }

        internal static void LoadScene(string name)
        {
            pendingScene = scenes.FindIndex(scene => scene.Key == name);
        }

        /// <summary>
        /// One frame of the given game time: a pending scene load, Start on behaviours that have not
        /// started, Update on all, then the coroutines whose wait is over.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (pendingScene >= 0)
            {
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (!gameObject.kept && gameObject.transform.parent == null)
                    {
                        Object.Destroy(gameObject);
                    }
                }
                sceneName = scenes[pendingScene].Key;
                Action build = scenes[pendingScene].Value;
                pendingScene = -1;
                build();
            }
            frameCount++;
            time += seconds;
            GameObject[] live = objects.ToArray();
            foreach (MonoBehaviour behaviour in Behaviours(live))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours(live))
            {
                Call(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.endOfFrame && coroutine.frame < frameCount && time >= coroutine.resumeAt && coroutines.Contains(coroutine))
                {
                    Step(coroutine);
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.endOfFrame && coroutines.Contains(coroutine))
                {
                    Step(coroutine);
                }
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] live)
        {
            foreach (GameObject gameObject in live)
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (!gameObject.destroyed && gameObject.activeInHierarchy && component is MonoBehaviour behaviour)
                    {
                        yield return behaviour;
                    }
                }
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            if (behaviour.started)
            {
                behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and notes what it waits for.
        /// </summary>
        internal static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount;
            coroutine.endOfFrame = coroutine.routine.Current is WaitForEndOfFrame;
            coroutine.resumeAt = time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add(message.ToString());
        }

        public static void LogError(object message)
        {
            Engine.log.Add("error: " + message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// An int from min up to but not including max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads take effect at the start of the next frame, as in Unity.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
