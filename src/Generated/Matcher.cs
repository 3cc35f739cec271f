// Generated code for Entitas: a matcher for each component that the systems look for.
namespace Entitas
{
    public partial class Matcher
    {
        /// <summary>
        /// Each getter builds a new matcher, but matchers over the same component types are equal,
        /// so the pool hands every one of them the same group.
        /// </summary>
        public static IMatcher AI { get { return Of<AIComponent>(); } }
        public static IMatcher AvoidingCollision { get { return Of<AvoidingCollisionComponent>(); } }
        public static IMatcher Body { get { return Of<BodyComponent>(); } }
        public static IMatcher BodyCollider { get { return Of<BodyColliderComponent>(); } }
        /// <summary>
        /// global:: is needed because inside Matcher the name CreatePlayerAction means this
        /// property, not the component class; the same holds for CreateRandomBotAction and
        /// FoodHeadCollision.
        /// </summary>
        public static IMatcher CreatePlayerAction { get { return Of<global::CreatePlayerAction>(); } }
        public static IMatcher CreateRandomBotAction { get { return Of<global::CreateRandomBotAction>(); } }
        public static IMatcher Food { get { return Of<FoodComponent>(); } }
        public static IMatcher FoodHeadCollision { get { return Of<global::FoodHeadCollision>(); } }
        public static IMatcher Head { get { return Of<HeadComponent>(); } }
        public static IMatcher HeadCollision { get { return Of<HeadCollisionComponent>(); } }
        public static IMatcher Info { get { return Of<InfoComponent>(); } }
        /// <summary>
        /// GetEntities with this matcher gives the program its single player.
        /// </summary>
        public static IMatcher Player { get { return Of<PlayerComponent>(); } }
        public static IMatcher Position { get { return Of<PositionComponent>(); } }
        public static IMatcher SearchingFood { get { return Of<SearchingFoodComponent>(); } }
        public static IMatcher View { get { return Of<ViewComponent>(); } }
        public static IMatcher VisibleSegmentsCount { get { return Of<VisibleSegmentsCountComponent>(); } }
    }
}
