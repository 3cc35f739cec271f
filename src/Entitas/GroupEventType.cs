/*
 * Byte-backed enum choosing whether a group event fires on add, on remove, or on both.
 */
namespace Entitas {
     public enum GroupEventType : byte {
        OnEntityAdded = 0,
        OnEntityRemoved = 1,
        OnEntityAddedOrRemoved = 2
    }
}
