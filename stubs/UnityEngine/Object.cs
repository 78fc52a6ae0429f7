// Stand-in of the Unity engine for running the game's scripts without Unity: objects, components and behaviours.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // A GameObject is copied with its components, each copied field by field, as Unity clones a prefab.
        public static Object Instantiate(Object original)
        {
            Object copy = original.Clone();
            Engine.OnInstantiated(copy);
            return copy;
        }

        internal virtual Object Clone()
        {
            Object copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Searches every registered object, inactive ones too, in this stub; Unity's
        /// FindObjectOfType skips inactive objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Find<T>();
        }
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> m_Components = new List<Component>();
        private bool m_Active = true;

        public GameObject(string name) : this(name, true)
        {
        }

        // An asset out of a bundle is not in the scene until it is instantiated.
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
                Engine.Register(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)m_Components[0]; } }
        public bool activeSelf { get { return m_Active; } }
        internal List<Component> components { get { return m_Components; } }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        /// <summary>
        /// Awake and Start wait for the next Engine.Step here, whereas Unity runs Awake inside
        /// AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        private Component Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            Engine.Added(c);
            return c;
        }

        internal override Object Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.m_Active = m_Active;
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            for (int i = 1; i < m_Components.Count; i++)
                copy.Attach(m_Components[i].Copy());
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Started;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }

        /// <summary>
        /// A shallow copy: references to other objects keep pointing at the originals, whereas
        /// Unity's Instantiate repoints references inside the copied hierarchy.
        /// </summary>
        internal Component Copy()
        {
            Component c = (Component)MemberwiseClone();
            c.m_Started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(routine);
        }
    }

    public sealed class Coroutine
    {
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }
}
