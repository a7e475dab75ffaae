// Stand-in for the Unity engine's GameObject: the objects of the loaded scene, their components and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Adds the component and wakes it, as the engine calls Awake
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
            {
                SendTo(component, "Awake", null);
            }
            return component;
        }

        // Calls the method on each enabled script; one that returns IEnumerator runs as a coroutine
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                // Unlike Unity, which sends messages to disabled scripts but never to inactive
                // objects, this stub skips disabled scripts and ignores activeSelf.
                if (component is MonoBehaviour script && script.enabled)
                {
                    SendTo(script, methodName, value);
                }
            }
        }

        static void SendTo(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                // A missing method is ignored here; Unity's SendMessage logs an error when no
                // component on the object has it.
                return;
            }
            object result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            if (result is IEnumerator routine)
            {
                ((MonoBehaviour)component).StartCoroutine(routine);
            }
        }

        internal void Unload()
        {
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
        }
    }
}
