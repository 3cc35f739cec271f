// Stand-in for the Entitas runtime: the pool of entities and the groups that it keeps current.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public class Pool
    {
        readonly HashSet<Entity> _entities = new HashSet<Entity>();
        readonly Dictionary<IMatcher, Group> _groups = new Dictionary<IMatcher, Group>();

        public Entity CreateEntity()
        {
            var entity = new Entity(this);
            _entities.Add(entity);
            return entity;
        }

        public void DestroyEntity(Entity entity)
        {
            // Destroying an entity this pool does not hold passes silently here, where Entitas
            // throws; destroyed entities are also not reused.
            entity.RemoveAllComponents();
            entity.isEnabled = false;
            _entities.Remove(entity);
        }

        public Entity[] GetEntities(IMatcher matcher)
        {
            return GetGroup(matcher).GetEntities();
        }

        /// <summary>
        /// One group a matcher, made once and kept current from then on.
        /// </summary>
        public Group GetGroup(IMatcher matcher)
        {
            Group group;
            if (!_groups.TryGetValue(matcher, out group))
            {
                group = _groups[matcher] = new Group(matcher);
                foreach (var entity in _entities)
                {
                    group.Update(entity);
                }
            }
            return group;
        }

        internal void UpdateGroups(Entity entity)
        {
            foreach (var group in _groups.Values.ToArray())
            {
                group.Update(entity);
            }
        }
    }

    public class Group
    {
        readonly IMatcher _matcher;
        readonly HashSet<Entity> _entities = new HashSet<Entity>();
        Entity[] _entitiesCache;

        public event Action<Group, Entity> OnEntityAdded;
        public event Action<Group, Entity> OnEntityRemoved;

        internal Group(IMatcher matcher)
        {
            _matcher = matcher;
        }

        public Entity[] GetEntities()
        {
            return _entitiesCache ?? (_entitiesCache = _entities.ToArray());
        }

        internal void Update(Entity entity)
        {
            var matches = _matcher.Matches(entity);
            if (matches == _entities.Contains(entity))
            {
                return;
            }
            _entitiesCache = null;
            if (matches)
            {
                _entities.Add(entity);
                if (OnEntityAdded != null)
                {
                    OnEntityAdded(this, entity);
                }
            }
            else
            {
                _entities.Remove(entity);
                if (OnEntityRemoved != null)
                {
                    OnEntityRemoved(this, entity);
                }
            }
        }
    }
}
