/*
 * Fills the object's TextMesh with the localized text for "Localization.gameRules" after the base
 * Start has chosen the language.
 */
using UnityEngine;

/// <summary/>
public class GameRulesLocalizer : Localizable
{
    /// <summary/>
    public override void LocalizeSelf()
    {
        var text = GetComponent<TextMesh>();
        var localizedValue = thisLanguageManager.GetTextValue("Localization.gameRules");
        text.text = localizedValue;
    }
}
