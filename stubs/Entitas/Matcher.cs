// Stand-in for the Entitas runtime: matchers by component types. Two matchers of the same types
// are equal, so the pool hands both the same group.
using System;
using System.Linq;

namespace Entitas
{
    public interface IMatcher
    {
        bool Matches(Entity entity);
    }

    public partial class Matcher : IMatcher
    {
        readonly Type[] _allOf;
        readonly Type[] _anyOf;
        readonly string _key;

        Matcher(Type[] allOf, Type[] anyOf)
        {
            _allOf = allOf;
            _anyOf = anyOf;
            _key = string.Join(",", allOf.Select(t => t.Name)) + "|" + string.Join(",", anyOf.Select(t => t.Name));
        }

        static Matcher Of<T>() where T : IComponent
        {
            return new Matcher(new[] { typeof(T) }, new Type[0]);
        }

        public static IMatcher AllOf(params IMatcher[] matchers)
        {
            return new Matcher(TypesOf(matchers), new Type[0]);
        }

        public static IMatcher AnyOf(params IMatcher[] matchers)
        {
            return new Matcher(new Type[0], TypesOf(matchers));
        }

        static Type[] TypesOf(IMatcher[] matchers)
        {
            // Only all-of types are merged, so a nested AnyOf adds nothing; Entitas throws when
            // merging any matcher not made of exactly one component.
            return matchers.Cast<Matcher>().SelectMany(m => m._allOf).Distinct().OrderBy(t => t.Name).ToArray();
        }

        public bool Matches(Entity entity)
        {
            return _allOf.All(entity.HasComponent) && (_anyOf.Length == 0 || _anyOf.Any(entity.HasComponent));
        }

        public override bool Equals(object obj)
        {
            var matcher = obj as Matcher;
            return matcher != null && matcher._key == _key;
        }

        public override int GetHashCode()
        {
            return _key.GetHashCode();
        }
    }
}
