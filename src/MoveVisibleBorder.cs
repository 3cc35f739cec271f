/*
 * While the camera is far enough from the origin, each frame moves the border object to the point
 * on the world circle in the camera's direction and turns it to lie along that radius.
 */
using UnityEngine;

public class MoveVisibleBorder : MonoBehaviour
{
    public GameObject Border;
    Transform _camera;

    void Start()
    {
        _camera = Camera.main.transform;
    }

    void Update()
    {
        if (_camera.position.sqrMagnitude > Consts.VisibleBorderMoveThreshold)
        {
            var position = new Vector3(_camera.position.x, _camera.position.y, 0).normalized * Consts.WorldRadius;
            // Example: a camera at (3,4) gives atan2(0.8, 0.6) ≈ 53.13°.
            var angle = Mathf.Atan2(position.y, position.x)*Mathf.Rad2Deg;
            Border.transform.position = position;
            Border.transform.rotation = Quaternion.Euler(0f,0f,angle);
        }
    }
}
