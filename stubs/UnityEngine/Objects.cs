// Stand-in for Unity's scene objects and components: only the members that the game, the example
// and the tests call. EngineLoop runs their messages as Unity's player would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies the object and its components. A copied component's field that pointed at the
        /// original object or one of its components points at the copy's.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)", false);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.parent = parent;
            var copies = new Dictionary<object, object> { { original, copy }, { original.transform, copy.transform } };
            // Only this object's own components are copied, not its children; Unity's Instantiate
            // copies the whole hierarchy.
            foreach (var component in original.Components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // This copy is shallow, so a list field stays shared with the original, whereas
                // Unity gives the copy its own serialized data.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.Awoken = clone.Started = false;
                copy.Components.Add(clone);
                copies[component] = clone;
            }
            foreach (var clone in copy.Components)
            {
                for (var type = clone.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object target;
                        var value = field.GetValue(clone);
                        if (value != null && copies.TryGetValue(value, out target))
                        {
                            field.SetValue(clone, target);
                        }
                    }
                }
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        bool _active;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            _active = active;
            transform = AddComponent<Transform>();
            EngineLoop.Objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return _active; } }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            if (_active)
            {
                EngineLoop.Enable(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in Components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Awake (once) and OnEnable run on activation, OnDisable on deactivation.
        /// </summary>
        public void SetActive(bool value)
        {
            if (_active == value)
            {
                return;
            }
            _active = value;
            foreach (var component in Components.ToArray())
            {
                if (value)
                {
                    EngineLoop.Enable(component);
                }
                else
                {
                    EngineLoop.Send(component, "OnDisable");
                }
            }
        }

        /// <summary>
        /// Calls the method on each component that has one: the host's way to deliver a click or
        /// a physics contact.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Inactive objects still receive the call and a missing receiver passes silently,
            // whereas Unity skips inactive objects and by default logs an error.
            foreach (var component in Components.ToArray())
            {
                EngineLoop.Send(component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        internal bool Awoken;
        internal bool Started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal new object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> _children = new List<Transform>();
        Transform _parent;

        /// <summary>
        /// A plain stored value: moving a parent leaves its children in place, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.Euler(0f, 0f, 0f);

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                {
                    _parent._children.Remove(this);
                }
                _parent = value;
                if (value != null)
                {
                    value._children.Add(this);
                }
            }
        }

        public int childCount { get { return _children.Count; } }

        public Transform GetChild(int index)
        {
            return _children[index];
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            EngineLoop.StartCoroutine(this, routine);
        }
    }

    public class Camera : Component
    {
        /// <summary>
        /// The first camera on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                // No tag is checked, whereas Unity's Camera.main takes only cameras tagged
                // MainCamera.
                foreach (var gameObject in EngineLoop.Objects)
                {
                    var camera = gameObject.GetComponent<Camera>();
                    if (camera != null && gameObject.activeSelf)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Moves the transform at once, whereas in Unity a body's new position reaches the
        /// transform only at the next physics step.
        /// </summary>
        public Vector2 position { get { return transform.position; } set { transform.position = value; } }
    }

    public class Collider2D : Component
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class WaitForFixedUpdate
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
