/*
 * Maps skin ids to head and body sprites. Body sprites come from a per-id function of the segment
 * index. Ids 1 and 2 are registered in Start as two-colour stripes, and any other id uses
 * BodySprites[id] for every segment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkinManager : MonoBehaviour
{
    public Sprite[] HeadSprites = null;
    public Sprite[] BodySprites = null;

    Dictionary<int, Func<int, Sprite>> _bodyFunctions = new Dictionary<int, Func<int, Sprite>>(); 

    void Start()
    {
        // These entries override ids 1 and 2; before Start runs, those ids fall back to
        // single-colour bodies.
        _bodyFunctions[1] = GetZebraBodyFunction(0, 1);
        _bodyFunctions[2] = GetZebraBodyFunction(0, 1, 3);
    }

    public Sprite GetHeadSprite(int id)
    {
        return HeadSprites[id];
    }

    public Sprite GetBodySprite(int id, int index)
    {
        return GetBodyFunction(id)(index);
    }

    public Func<int, Sprite> GetMonoBodyFunction(int id)
    {
        return (index) => BodySprites[id];
    }

    public Func<int, Sprite> GetZebraBodyFunction(int id1, int id2, int stripLength = 1)
    {
        // Example with stripLength 3: indices 0–2 use id1, indices 3–5 use id2, and indices 6–8
        // use id1 again.
        return (index) => index / stripLength % 2 == 0 ? BodySprites[id1] : BodySprites[id2];
    }

    public Func<int, Sprite> GetBodyFunction(int id)
    {
        if (_bodyFunctions.ContainsKey(id))
        {
            return _bodyFunctions[id];
        }

        return GetMonoBodyFunction(id);
    }
}
