/*
 * Pooled body-collider marker holding the head entity it belongs to, which HeadView checks so a
 * head ignores its own body.
 */
using UnityEngine;
using Entitas;

public class BodyColliderView : MonoBehaviour, IPoolObject
{
    public Entity HeadEntity;

    public GameObject _prefab;

    public GameObject Prefab { get { return _prefab; } set { _prefab = value; } }

    public void Init()
    {
        
    }
}
