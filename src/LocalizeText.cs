/*
 * On each enable, sets the attached Text to I18n's translation of textCode.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizeText : MonoBehaviour
{
    public string textCode;

    void OnEnable()
    {
        Text uiText = GetComponent<Text>();
        uiText.text = I18n.Get(textCode);
    }
}
