/*
 * Base for self-localizing text: Start takes the shared LanguageManager, switches it to the device
 * language if that language is supported, then calls the subclass's LocalizeSelf.
 */
using SmartLocalization;
using UnityEngine;

/// <summary/>
public abstract class Localizable : MonoBehaviour
{
    /// <summary/>
    public LanguageManager thisLanguageManager;
    /// <summary/>
    public abstract void LocalizeSelf();

    /// <summary/>
    public void Start()
    {
        thisLanguageManager = LanguageManager.Instance;
        var systemLanguage = thisLanguageManager.GetSupportedSystemLanguageCode();
        if (thisLanguageManager.IsLanguageSupported(systemLanguage))
        {
            thisLanguageManager.ChangeLanguage(systemLanguage);
        }
        LocalizeSelf();
    }
}
