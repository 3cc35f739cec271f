// Stand-in for the Entitas runtime: systems, and the pool's CreateSystem, which hands the pool
// over and makes a reactive system run on the entities that came to match its trigger.
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem
    {
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface IReactiveSystem : ISystem
    {
        TriggerOnEvent trigger { get; }

        void Execute(List<Entity> entities);
    }

    public interface ISetPool
    {
        void SetPool(Pool pool);
    }

    public struct TriggerOnEvent
    {
        public IMatcher trigger;
        public GroupEventType eventType;

        public TriggerOnEvent(IMatcher trigger, GroupEventType eventType)
        {
            this.trigger = trigger;
            this.eventType = eventType;
        }
    }

    public class Systems : IExecuteSystem
    {
        readonly List<IExecuteSystem> _systems = new List<IExecuteSystem>();

        public Systems Add(ISystem system)
        {
            // Every system must also be an execute system or this cast throws, unlike Entitas,
            // which also accepts initialize-only systems.
            _systems.Add((IExecuteSystem)system);
            return this;
        }

        public void Execute()
        {
            foreach (var system in _systems)
            {
                system.Execute();
            }
        }
    }

    /// <summary>
    /// Collects the entities that its trigger's group reports, and passes them on once a run.
    /// </summary>
    public class ReactiveSystem : IExecuteSystem
    {
        readonly IReactiveSystem _subsystem;
        readonly List<Entity> _collected = new List<Entity>();

        public ReactiveSystem(Pool pool, IReactiveSystem subsystem)
        {
            _subsystem = subsystem;
            var trigger = subsystem.trigger;
            var group = pool.GetGroup(trigger.trigger);
            if (trigger.eventType != GroupEventType.OnEntityRemoved)
            {
                group.OnEntityAdded += Collect;
            }
            if (trigger.eventType != GroupEventType.OnEntityAdded)
            {
                group.OnEntityRemoved += Collect;
            }
        }

        void Collect(Group group, Entity entity)
        {
            if (!_collected.Contains(entity))
            {
                _collected.Add(entity);
            }
        }

        public void Execute()
        {
            if (_collected.Count > 0)
            {
                var entities = new List<Entity>(_collected);
                _collected.Clear();
                _subsystem.Execute(entities);
            }
        }
    }

    public static class PoolExtensions
    {
        public static ISystem CreateSystem<T>(this Pool pool) where T : ISystem, new()
        {
            return pool.CreateSystem(new T());
        }

        public static ISystem CreateSystem(this Pool pool, ISystem system)
        {
            var setPool = system as ISetPool;
            if (setPool != null)
            {
                setPool.SetPool(pool);
            }
            var reactive = system as IReactiveSystem;
            // Ensure and exclude filters are not applied here, unlike the Entitas reactive system,
            // which drops collected entities that fail them.
            return reactive != null ? new ReactiveSystem(pool, reactive) : system;
        }

        public static TriggerOnEvent OnEntityAdded(this IMatcher matcher)
        {
            return new TriggerOnEvent(matcher, GroupEventType.OnEntityAdded);
        }
    }
}
