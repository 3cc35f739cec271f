/*
 * Calls Appodeal.show with a fixed integer argument every time this object is enabled.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class AppodealShow : MonoBehaviour
{
    private void OnEnable ()
    {
        Appodeal.show(129);
    }
}
