// Stand-in for the Unity engine: game objects, components and a transform hierarchy, enough to lay out a scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in marker: in the engine, the script also runs in edit mode.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteAlways : Attribute
    {
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public void SetParent(Transform inParent)
        {
            if (m_Parent != null)
                m_Parent.m_Children.Remove(this);
            m_Parent = inParent;
            if (m_Parent != null)
                m_Parent.m_Children.Add(this);
        }
    }

    public class GameObject
    {
        private readonly List<Component> m_Components = new List<Component>();

        public string name { get; set; }

        public Transform transform { get; }

        public GameObject(string inName)
        {
            name = inName;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            return component;
        }

        /// <summary>
        /// Clears ioResults, then adds every component of type T on this object and all its descendants.
        /// </summary>
        public void GetComponentsInChildren<T>(bool inIncludeInactive, List<T> ioResults)
        {
            ioResults.Clear();
            AddComponentsInChildren(ioResults);
        }

        private void AddComponentsInChildren<T>(List<T> ioResults)
        {
            foreach (Component component in m_Components)
            {
                if (component is T found)
                    ioResults.Add(found);
            }
            foreach (Transform child in transform.m_Children)
                child.gameObject.AddComponentsInChildren(ioResults);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private readonly GameObject[] m_RootGameObjects;

        public string path { get; }

        public Scene(string inPath, params GameObject[] inRootGameObjects)
        {
            path = inPath;
            m_RootGameObjects = inRootGameObjects;
        }

        public GameObject[] GetRootGameObjects()
        {
            return m_RootGameObjects;
        }
    }
}
