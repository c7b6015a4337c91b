/*
 * Sets the object's TextMesh to the localized text for "Localization.title" once the language is
 * chosen.
 */
using UnityEngine;

/// <summary/>
public class TitleLocalizer : Localizable
{
    /// <summary/>
    public override void LocalizeSelf()
    {
        var localizedValue = thisLanguageManager.GetTextValue("Localization.title");
        var text = GetComponent<TextMesh>();
        text.text = localizedValue;
    }
}
