/*
 * Pooled body view that exposes its sprite renderer; its Init does nothing.
 */
using UnityEngine;
using Entitas;

public class BodyView : MonoBehaviour, IPoolObject
{
    public SpriteRenderer Sprite;

    GameObject _prefab;

    public GameObject Prefab { get { return _prefab; } set { _prefab = value; } }

    public void Init()
    {
        
    }
}
