// Stand-in for Unity's player loop: runs frames over the objects made so far, calling the
// components' message methods by name and resuming their coroutines, as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameLength = 1f / 60f;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> _methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        static int _frame;

        class Coroutine
        {
            public MonoBehaviour Owner;
            public IEnumerator Routine;
            public float ResumeAt;
            public int Frame;
        }

        /// <summary>
        /// Each frame advances Time.time, starts the components that have not started, then runs
        /// Update, LateUpdate and the coroutines whose wait has passed. Inactive objects are skipped.
        /// </summary>
        public static void Run(int frames)
        {
            for (var i = 0; i < frames; i++)
            {
                _frame++;
                Time.time += FrameLength;
                var components = Objects.Where(o => o.activeSelf).SelectMany(o => o.Components).ToList();
                foreach (var component in components.Where(c => !c.Started && c.gameObject.activeSelf))
                {
                    component.Started = true;
                    Send(component, "Start");
                }
                foreach (var component in components.Where(c => c.Started && c.gameObject.activeSelf))
                {
                    Send(component, "Update");
                }
                foreach (var component in components.Where(c => c.Started && c.gameObject.activeSelf))
                {
                    Send(component, "LateUpdate");
                }
                foreach (var coroutine in _coroutines.ToArray())
                {
                    if (coroutine.Owner.gameObject.activeSelf && coroutine.Frame < _frame && Time.time >= coroutine.ResumeAt && !Step(coroutine))
                    {
                        _coroutines.Remove(coroutine);
                    }
                }
            }
        }

        /// <summary>
        /// Unloads the scene: active objects are disabled, then every object and coroutine is dropped.
        /// </summary>
        public static void Clear()
        {
            foreach (var gameObject in Objects.ToArray())
            {
                gameObject.SetActive(false);
            }
            Objects.Clear();
            _coroutines.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { Owner = owner, Routine = routine };
            if (Step(coroutine))
            {
                _coroutines.Add(coroutine);
            }
        }

        static bool Step(Coroutine coroutine)
        {
            if (!coroutine.Routine.MoveNext())
            {
                return false;
            }
            var wait = coroutine.Routine.Current as WaitForSeconds;
            coroutine.ResumeAt = wait != null ? Time.time + wait.Seconds : Time.time;
            coroutine.Frame = _frame;
            return true;
        }

        internal static void Enable(Component component)
        {
            if (!component.Awoken)
            {
                component.Awoken = true;
                Send(component, "Awake");
            }
            Send(component, "OnEnable");
        }

        /// <summary>
        /// Calls the named method, public or private, with the value where it takes one.
        /// </summary>
        internal static void Send(Component component, string methodName, object value = null)
        {
            var key = Tuple.Create(component.GetType(), methodName);
            MethodInfo method;
            if (!_methods.TryGetValue(key, out method))
            {
                method = _methods[key] = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (method != null)
            {
                var arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }
}
