// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): plain objects in a tree, nothing rendered. A new component gets its
// serialized fields filled (SerializedFields) and then its Awake and Start (Lifecycle).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed;
            bool yNull = y is null || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other is null && destroyed;
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            // Gives the bare name, whereas Unity adds the type in brackets, as in "Cube
            // (UnityEngine.GameObject)".
            return name;
        }

        /// <summary>
        /// A new object of the same name with the same component types, under parent; the
        /// components start as new ones do (their fields are not copied).
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Unlike in Unity, the copy keeps the name without "(Clone)", and none of the source's
            // children are copied.
            GameObject copy = new GameObject(source.name, parent);
            copy.SetActive(source.activeSelf);
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    copy.AddComponent(component.GetType());
                }
            }
            return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
        }

        /// <summary>Detaches the object at once and marks it, and all it holds, destroyed.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                GameObject.roots.Remove(gameObject);
                gameObject.MarkDestroyed();
            }
            else if (obj is Component component && !(component is Transform))
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else if (obj != null)
            {
                obj.destroyed = true;
            }
        }

        /// <summary>
        /// Does nothing, unlike Unity, which moves the object to a scene kept across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; }

        public GameObject(string name) : this(name, null)
        {
        }

        internal GameObject(string name, Transform parent)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            roots.Add(this);
            transform.SetParent(parent);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: unlike in Unity, no OnEnable or OnDisable runs, and no
            // pending Awake runs on first activation.
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            SerializedFields.Fill(component);
            Lifecycle.Added(component);
            return component;
        }

        /// <summary>
        /// The first component of the type; with no scene file to say what an object holds, one is
        /// added when the object has none.
        /// </summary>
        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c)) ?? AddComponent(type);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this runs no OnEnable or OnDisable, as Unity would.
        /// </summary>
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its end at once (nested routines inline, waits not waited); like
        /// Unity, refuses on an inactive object.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Run(routine);
            return new Coroutine();
        }

        static void Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                // Any yield other than WaitForSeconds, null included, resumes at once, whereas
                // Unity waits at least a frame.
                if (routine.Current is IEnumerator inner)
                {
                    Run(inner);
                }
                else if (routine.Current is WaitForSeconds)
                {
                    WaitForSeconds.paused?.Invoke();
                }
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (newParent == null)
            {
                if (!GameObject.roots.Contains(gameObject) && !destroyed)
                {
                    GameObject.roots.Add(gameObject);
                }
            }
            else
            {
                GameObject.roots.Remove(gameObject);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }

    public sealed class Coroutine
    {
        internal Coroutine()
        {
        }
    }

    public class WaitForSeconds
    {
        /// <summary>Called where a coroutine waits on one, while the screen stands as it is (play/ prints it).</summary>
        public static Action paused;

        /// <summary>
        /// The seconds are ignored and no time passes, unlike Unity, which resumes the coroutine
        /// after that long.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }
}
