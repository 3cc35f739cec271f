// Generated code for Entitas: the component members that the game calls, named as Entitas names
// them. A component without fields is a flag: isX and the fluent IsX(bool).
using System.Collections.Generic;
using UnityEngine;

namespace Entitas
{
    public partial class Entity
    {
        /// <summary>
        /// Returns null when the entity has no AI component, since GetComponent gives the default
        /// then; the other component getters behave the same way.
        /// </summary>
        public AIComponent aI { get { return GetComponent<AIComponent>(); } }

        /// <summary>
        /// Each Add builds a fresh component and attaches it. Attaching a type the entity already
        /// holds throws, and every change makes the pool re-check its groups, which is how reactive
        /// systems learn of it.
        /// </summary>
        public Entity AddAI(float newLastChangedBehaviour, float newChangeBehaviourAfter)
        {
            return AddComponent(new AIComponent { LastChangedBehaviour = newLastChangedBehaviour, ChangeBehaviourAfter = newChangeBehaviourAfter });
        }

        /// <summary>
        /// Flag components carry no data, so whether the component is present is the whole value.
        /// </summary>
        public bool isAccelerating { get { return HasComponent(typeof(AcceleratingComponent)); } }

        /// <summary>
        /// Setting a flag to the state it already has returns at once and fires no group change.
        /// </summary>
        public Entity IsAccelerating(bool flag)
        {
            return SetFlag<AcceleratingComponent>(flag);
        }

        public bool isAttacking { get { return HasComponent(typeof(AttackingComponent)); } }

        public Entity IsAttacking(bool flag)
        {
            return SetFlag<AttackingComponent>(flag);
        }

        public bool isAvoidingCollision { get { return HasComponent(typeof(AvoidingCollisionComponent)); } }

        public Entity IsAvoidingCollision(bool flag)
        {
            return SetFlag<AvoidingCollisionComponent>(flag);
        }

        public BodyComponent body { get { return GetComponent<BodyComponent>(); } }
        /// <summary>
        /// Test hasBody before reading body, as the add-view system does.
        /// </summary>
        public bool hasBody { get { return HasComponent(typeof(BodyComponent)); } }

        /// <summary>
        /// Index is the segment's place along its head's body; the add-view system passes it, with
        /// the head's skin, to pick the body sprite.
        /// </summary>
        public Entity AddBody(Entity newHeadEntity, int newIndex)
        {
            return AddComponent(new BodyComponent { HeadEntity = newHeadEntity, Index = newIndex });
        }

        public BodyColliderComponent bodyCollider { get { return GetComponent<BodyColliderComponent>(); } }

        public Entity AddBodyCollider(Entity newHeadEntity, int newIndex)
        {
            return AddComponent(new BodyColliderComponent { HeadEntity = newHeadEntity, Index = newIndex });
        }

        public ControlTypeComponent controlType { get { return GetComponent<ControlTypeComponent>(); } }

        public Entity AddControlType(ControlType newControlType)
        {
            return AddComponent(new ControlTypeComponent { ControlType = newControlType });
        }

        /// <summary>
        /// GameController adds one of these carrying the player's name.
        /// </summary>
        public CreatePlayerAction createPlayerAction { get { return GetComponent<CreatePlayerAction>(); } }

        public Entity AddCreatePlayerAction(string newName)
        {
            return AddComponent(new CreatePlayerAction { Name = newName });
        }

        /// <summary>
        /// GameController sets this flag on one new entity per bot requested.
        /// </summary>
        public Entity IsCreateRandomBotAction(bool flag)
        {
            return SetFlag<CreateRandomBotAction>(flag);
        }

        public DirectionComponent direction { get { return GetComponent<DirectionComponent>(); } }

        public Entity AddDirection(Vector2 newDirection)
        {
            return AddComponent(new DirectionComponent { Direction = newDirection });
        }

        /// <summary>
        /// GameController lays out food by creating entities with this flag and a position.
        /// </summary>
        public bool isFood { get { return HasComponent(typeof(FoodComponent)); } }

        public Entity IsFood(bool flag)
        {
            return SetFlag<FoodComponent>(flag);
        }

        public FoodHeadCollision foodHeadCollision { get { return GetComponent<FoodHeadCollision>(); } }

        public Entity AddFoodHeadCollision(Entity newFoodEntity, Entity newHeadEntity)
        {
            return AddComponent(new FoodHeadCollision { FoodEntity = newFoodEntity, HeadEntity = newHeadEntity });
        }

        public bool hasHead { get { return HasComponent(typeof(HeadComponent)); } }

        /// <summary>
        /// The path list is stored as given, not copied, so the caller and the component share it.
        /// </summary>
        public Entity AddHead(List<Vector2> newPath, Vector2 newPreviousPoint)
        {
            return AddComponent(new HeadComponent { Path = newPath, PreviousPoint = newPreviousPoint });
        }

        public HeadCollisionComponent headCollision { get { return GetComponent<HeadCollisionComponent>(); } }

        public Entity AddHeadCollision(Entity newHeadEntity)
        {
            return AddComponent(new HeadCollisionComponent { HeadEntity = newHeadEntity });
        }

        public InfoComponent info { get { return GetComponent<InfoComponent>(); } }

        /// <summary>
        /// The program prints Name for the player and the bots, and orders the bots by Id.
        /// </summary>
        public Entity AddInfo(string newName, int newId)
        {
            return AddComponent(new InfoComponent { Name = newName, Id = newId });
        }

        public bool isPlayer { get { return HasComponent(typeof(PlayerComponent)); } }

        public Entity IsPlayer(bool flag)
        {
            return SetFlag<PlayerComponent>(flag);
        }

        /// <summary>
        /// The add-view system copies this 2D position to the view's transform, and the conversion
        /// sets z to 0.
        /// </summary>
        public PositionComponent position { get { return GetComponent<PositionComponent>(); } }
        public bool hasPosition { get { return HasComponent(typeof(PositionComponent)); } }

        public Entity AddPosition(Vector2 newPosition)
        {
            return AddComponent(new PositionComponent { Position = newPosition });
        }

        public SearchingFoodComponent searchingFood { get { return GetComponent<SearchingFoodComponent>(); } }
        public bool hasSearchingFood { get { return HasComponent(typeof(SearchingFoodComponent)); } }

        /// <summary>
        /// Holds the food entity a bot is heading for; hasSearchingFood decides the searching-food
        /// state that the program prints.
        /// </summary>
        public Entity AddSearchingFood(Entity newTargetFood)
        {
            return AddComponent(new SearchingFoodComponent { TargetFood = newTargetFood });
        }

        public Entity RemoveSearchingFood()
        {
            return RemoveComponent(typeof(SearchingFoodComponent));
        }

        public SkinComponent skin { get { return GetComponent<SkinComponent>(); } }

        public Entity AddSkin(int newSkinId)
        {
            return AddComponent(new SkinComponent { SkinId = newSkinId });
        }

        public TargetComponent target { get { return GetComponent<TargetComponent>(); } }

        public Entity AddTarget(Vector2 newDirection)
        {
            return AddComponent(new TargetComponent { Direction = newDirection });
        }

        public ViewComponent view { get { return GetComponent<ViewComponent>(); } }

        /// <summary>
        /// Rigid and Trans come from the pooled view object; Rigid may be null where that object
        /// has no Rigidbody2D.
        /// </summary>
        public Entity AddView(Rigidbody2D newRigid, Transform newTrans)
        {
            return AddComponent(new ViewComponent { Rigid = newRigid, Trans = newTrans });
        }

        public bool isVisible { get { return HasComponent(typeof(VisibleComponent)); } }

        public Entity IsVisible(bool flag)
        {
            return SetFlag<VisibleComponent>(flag);
        }

        public VisibleSegmentsCountComponent visibleSegmentsCount { get { return GetComponent<VisibleSegmentsCountComponent>(); } }

        public Entity AddVisibleSegmentsCount(int newCount)
        {
            return AddComponent(new VisibleSegmentsCountComponent { Count = newCount });
        }
    }
}
