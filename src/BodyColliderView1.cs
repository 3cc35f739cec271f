using UnityEngine;
using Entitas;

/// <summary>
/// Start and Update have empty bodies, and unlike BodyColliderView it does not implement
/// IPoolObject.
/// </summary>
public class BodyColliderView1 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
