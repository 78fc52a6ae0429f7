// Stand-in of the Unity engine for running the game's scripts without Unity: the player loop that a host steps
// frame by frame, with the scenes it registers, the keys it presses and the coroutines of the behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private static readonly List<Component> s_New = new List<Component>();
        private static readonly List<Routine> s_Routines = new List<Routine>();
        private static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        private static readonly HashSet<KeyCode> s_NextKeys = new HashSet<KeyCode>();
        private static string s_PendingScene;

        internal static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        internal static double s_Time;
        internal static int s_Frame;

        /// <summary>Set by Application.Quit; the host ends its run.</summary>
        public static bool quitRequested { get; internal set; }

        /// <summary>Each animator trigger as it is set, for the host's screen.</summary>
        public static event Action<Animator, string> triggered;

        /// <summary>Each object made by Object.Instantiate.</summary>
        public static event Action<Object> instantiated;

        /// <summary>Forgets every object, coroutine, scene, key and the time: a fresh player.</summary>
        public static void Reset()
        {
            s_Objects.Clear();
            s_New.Clear();
            s_Routines.Clear();
            s_Scenes.Clear();
            s_NextKeys.Clear();
            s_Keys.Clear();
            s_PendingScene = null;
            s_Time = 0;
            s_Frame = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            quitRequested = false;
            triggered = null;
            instantiated = null;
        }

        /// <summary>SceneManager.LoadSceneAsync(name) builds the scene with this, in place of the one before.</summary>
        public static void RegisterScene(string name, Action build)
        {
            s_Scenes[name] = build;
        }

        /// <summary>The key is down during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            s_NextKeys.Add(key);
        }

        /// <summary>
        /// One frame of frameTime seconds: a pending scene is loaded, new components of active objects get Awake
        /// and then Start, active behaviours get Update, then the coroutines go on.
        /// </summary>
        public static void Step(float frameTime)
        {
            if (s_PendingScene != null)
            {
                string scene = s_PendingScene;
                s_PendingScene = null;
                s_Objects.Clear();
                s_New.Clear();
                s_Routines.Clear();
                s_Scenes[scene]();
            }
            s_Frame++;
            Time.deltaTime = frameTime * Time.timeScale;
            s_Time += Time.deltaTime;
            s_Keys.Clear();
            s_Keys.UnionWith(s_NextKeys);
            s_NextKeys.Clear();

            List<Component> ready = s_New.FindAll(c => c.gameObject.activeSelf);
            s_New.RemoveAll(ready.Contains);
            foreach (Component c in ready)
                Send(c, "Awake");
            foreach (Component c in ready)
            {
                c.m_Started = true;
                Send(c, "Start");
            }

            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.activeSelf)
                    continue;
                foreach (Component c in go.components.ToArray())
                    if (c.m_Started && (!(c is Behaviour b) || b.enabled))
                        Send(c, "Update");
            }

            foreach (Routine r in s_Routines.ToArray())
            {
                if (r.Ready() && !r.MoveNext())
                    s_Routines.Remove(r);
            }
        }

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        internal static void Added(Component c)
        {
            s_New.Add(c);
        }

        internal static T Find<T>() where T : Object
        {
            foreach (GameObject go in s_Objects)
                foreach (Component c in go.components)
                    if (c is T t)
                        return t;
            return null;
        }

        internal static void LoadScene(string name)
        {
            s_PendingScene = name;
        }

        internal static void Quit()
        {
            quitRequested = true;
        }

        internal static void OnTrigger(Animator animator, string name)
        {
            triggered?.Invoke(animator, name);
        }

        internal static void OnInstantiated(Object obj)
        {
            instantiated?.Invoke(obj);
        }

        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine(routine);
            if (r.MoveNext())
                s_Routines.Add(r);
            return new Coroutine();
        }

        // Each type's message methods, looked up once rather than every frame.
        private static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();

        private static void Send(Component c, string message)
        {
            if (!s_Messages.TryGetValue((c.GetType(), message), out MethodInfo method))
            {
                method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                s_Messages[(c.GetType(), message)] = method;
            }
            if (method == null)
                return;
            try
            {
                method.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>
        /// A coroutine with the nested IEnumerators it waits on: `yield return null` waits a frame, a WaitForSeconds
        /// that many seconds of scaled time, and a nested IEnumerator runs to its end before its caller goes on.
        /// </summary>
        private sealed class Routine
        {
            private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
            private int m_WaitFrame;
            private double m_WaitUntil;

            public Routine(IEnumerator routine)
            {
                m_Stack.Push(routine);
            }

            public bool Ready()
            {
                return s_Frame > m_WaitFrame && s_Time >= m_WaitUntil - 1e-6;
            }

            public bool MoveNext()
            {
                while (m_Stack.Count > 0)
                {
                    IEnumerator top = m_Stack.Peek();
                    try
                    {
                        if (!top.MoveNext())
                        {
                            m_Stack.Pop();
                            continue;
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        return false;
                    }
                    object current = top.Current;
                    if (current is IEnumerator nested)
                    {
                        m_Stack.Push(nested);
                        continue;
                    }
                    m_WaitFrame = s_Frame;
                    m_WaitUntil = current is WaitForSeconds wait ? s_Time + wait.m_Seconds : 0;
                    return true;
                }
                return false;
            }
        }
    }
}
