// Stand-in for the Entitas runtime (no registry serves it): written from the game's calls.
// An entity holds at most one component of each type; its pool keeps the groups current.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IComponent
    {
    }

    public partial class Entity
    {
        readonly Dictionary<Type, IComponent> _components = new Dictionary<Type, IComponent>();
        readonly Pool _pool;

        internal Entity(Pool pool)
        {
            _pool = pool;
            isEnabled = true;
        }

        /// <summary>
        /// False once the entity is destroyed.
        /// </summary>
        public bool isEnabled { get; internal set; }

        public bool HasComponent(Type type)
        {
            return _components.ContainsKey(type);
        }

        public T GetComponent<T>() where T : IComponent
        {
            IComponent component;
            return _components.TryGetValue(typeof(T), out component) ? (T)component : default(T);
        }

        /// <summary>
        /// Throws where the entity has a component of that type already.
        /// </summary>
        public Entity AddComponent(IComponent component)
        {
            _components.Add(component.GetType(), component);
            _pool.UpdateGroups(this);
            return this;
        }

        public Entity RemoveComponent(Type type)
        {
            _components.Remove(type);
            _pool.UpdateGroups(this);
            return this;
        }

        /// <summary>
        /// Adds or removes a component without fields.
        /// </summary>
        public Entity SetFlag<T>(bool flag) where T : IComponent, new()
        {
            if (flag == HasComponent(typeof(T)))
            {
                return this;
            }
            return flag ? AddComponent(new T()) : RemoveComponent(typeof(T));
        }

        internal void RemoveAllComponents()
        {
            _components.Clear();
            _pool.UpdateGroups(this);
        }
    }
}
