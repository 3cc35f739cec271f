/*
 * On each enable, shows the sprite whose entry matches the current I18n language code.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalizeSprite : MonoBehaviour {

    [System.Serializable]
    public class SpriteData
    {
        public string lang;
        public Sprite sprite;
    }

    public List<SpriteData> sprites = new List<SpriteData>();

    void OnEnable()
    {
        SpriteRenderer spriteRend = GetComponent<SpriteRenderer>();

        // An entry must exist for the current code ("en", "ru" or "de"), since Find returns null
        // when none matches.
        spriteRend.sprite = sprites.Find(delegate (SpriteData o) { return o.lang == I18n.GetCurrentLang(); }).sprite;
    }
}
