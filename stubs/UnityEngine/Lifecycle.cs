// Stand-in for what Unity's scene loader and player loop do with scripts: a new component's
// serialized fields start as the loader leaves them, then Awake and Start run. While a scene is
// being built (SceneLoader.Begin to Finish) they wait, so that every Awake runs before any Start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class SceneLoader
    {
        internal static List<Component> waiting;

        /// <summary>Starts a new scene: the old objects are gone, new components wait.</summary>
        public static void Begin()
        {
            foreach (GameObject root in new List<GameObject>(GameObject.roots))
            {
                Object.Destroy(root);
            }
            waiting = new List<Component>();
        }

        /// <summary>Awake on every waiting component in the order they were added, then Start.</summary>
        public static void Finish()
        {
            List<Component> added = waiting;
            waiting = null;
            added.ForEach(c => Lifecycle.Call(c, "Awake"));
            added.ForEach(c => Lifecycle.Call(c, "Start"));
        }
    }

    static class Lifecycle
    {
        internal static void Added(Component component)
        {
            if (SceneLoader.waiting != null)
            {
                SceneLoader.waiting.Add(component);
                return;
            }
            Call(component, "Awake");
            Call(component, "Start");
        }

        internal static void Call(Component component, string message)
        {
            for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    if (method.Invoke(component, null) is IEnumerator routine)
                    {
                        ((MonoBehaviour)component).StartCoroutine(routine);
                    }
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The values Unity's loader gives serialized fields (public, or [SerializeField]) when no
    /// scene file sets them: string "", list and array empty, a [Serializable] class a new
    /// instance filled the same way, a GameObject or component a new child object named after the
    /// field (with that component). A component type already being filled further up is left null,
    /// for the scene to connect.
    /// </summary>
    static class SerializedFields
    {
        static readonly List<Type> filling = new List<Type>();

        internal static void Fill(Component component)
        {
            filling.Add(component.GetType());
            try
            {
                FillFields(component, component.GetType(), 0);
            }
            finally
            {
                filling.RemoveAt(filling.Count - 1);
            }
        }

        static void FillFields(object target, Type type, int depth)
        {
            for (; type != null && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = (field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute));
                    if (serialized && field.GetValue(target) == null)
                    {
                        object value = Default(field, target, depth);
                        if (value != null)
                        {
                            field.SetValue(target, value);
                        }
                    }
                }
            }
        }

        static object Default(FieldInfo field, object owner, int depth)
        {
            Type type = field.FieldType;
            if (type == typeof(string))
            {
                return "";
            }
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(type);
            }
            if (owner is Component parent && (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !filling.Contains(type))))
            {
                GameObject child = new GameObject(field.Name, parent.transform);
                return type == typeof(GameObject) ? child : child.AddComponent(type);
            }
            if (depth < 7 && type.IsClass && type.IsDefined(typeof(SerializableAttribute)) && !typeof(Object).IsAssignableFrom(type))
            {
                object value = Activator.CreateInstance(type, true);
                FillFields(value, type, depth + 1);
                return value;
            }
            return null;
        }
    }
}
