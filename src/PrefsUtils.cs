using UnityEngine;

/// <summary>
/// Eagerly created singleton that wraps PlayerPrefs for level progress, hints left, language and
/// sound. Every setter writes its key and then calls PlayerPrefs.Save, so each assignment is saved
/// on its own. Getters fall back to defaults when a key is missing: "level11" for both level keys,
/// one hint, an empty language, and sound on.
/// </summary>
public sealed class PrefsUtils
{
    #region Singleton

    private PrefsUtils() { }

    private static readonly PrefsUtils instance = new PrefsUtils();

    public static PrefsUtils Instance { get { return instance; } }

    #endregion

    private const string DefaultLevel = "level11";

    public string CurrentLevel
    {
        get { return PlayerPrefs.GetString("currentLevel", DefaultLevel); }
        set { PlayerPrefs.SetString("currentLevel", value); PlayerPrefs.Save(); }
    }

    public string LastUnlocked
    {
        get { return PlayerPrefs.GetString("lastUnlocked", DefaultLevel); }
        set { PlayerPrefs.SetString("lastUnlocked", value); PlayerPrefs.Save(); }
    }

    public int HintsLeft
    {
        get { return PlayerPrefs.GetInt("hintsLeft", 1); }
        set { PlayerPrefs.SetInt("hintsLeft", value); PlayerPrefs.Save(); }
    }

    public string Language
    {
        get { return PlayerPrefs.GetString("language", string.Empty); }
        set { PlayerPrefs.SetString("language", value); PlayerPrefs.Save(); }
    }

    public bool Sound
    {
        // Sound is stored as an int. Only a stored 1 reads as on, so any other value, such as 2,
        // reads as off.
        get { return PlayerPrefs.GetInt("sound", 1) == 1; }
        set { PlayerPrefs.SetInt("sound", value ? 1 : 0); PlayerPrefs.Save(); }
    }

    public void Save()
    {
        PlayerPrefs.Save();
    }
}
