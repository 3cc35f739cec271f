using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Caches Unity yield instructions so coroutines reuse them rather than creating new ones. End of
/// frame and fixed update each share a single object. WaitForSeconds gets one object per distinct
/// duration, created on the first request for that duration.
/// </summary>
public static class Yielders
{
    static Dictionary<float, WaitForSeconds> _timeInterval = new Dictionary<float, WaitForSeconds>(100, new FloatComparer());
    static WaitForEndOfFrame _endOfFrame = new WaitForEndOfFrame();
    static WaitForFixedUpdate _fixedUpdate = new WaitForFixedUpdate();

    public static WaitForEndOfFrame EndOfFrame { get { return _endOfFrame; } }

    public static WaitForFixedUpdate FixedUpdate { get { return _fixedUpdate; } }

    public static WaitForSeconds Get(float seconds)
    {
        WaitForSeconds wfs;

        // On a miss, the new WaitForSeconds is stored and returned in one step, so later calls
        // with the same value get that same object.
        if(!_timeInterval.TryGetValue(seconds, out wfs))
            _timeInterval.Add(seconds, wfs = new WaitForSeconds(seconds));

        return wfs;
    }

    private class FloatComparer : IEqualityComparer<float>
    {
        /// <summary>
        /// Equality is exact float equality, so 0.1f and 0.1000001f get separate cache entries.
        /// Nothing ever removes an entry, so each distinct duration stays cached for the life of
        /// the program.
        /// </summary>
        bool IEqualityComparer<float>.Equals(float x, float y)
        {
            return x == y;
        }

        int IEqualityComparer<float>.GetHashCode(float obj)
        {
            return obj.GetHashCode();
        }
    }
}
