// Stands in for the SmartLocalization asset's LanguageManager: it reads the game's Language.CODE.resx files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

namespace SmartLocalization;

/// <summary/>
public class LanguageManager : MonoBehaviour
{
    private static LanguageManager instance;
    private Dictionary<string, string> texts;

    /// <summary>
    /// Made on first use with English loaded, and made anew once the scene is gone.
    /// </summary>
    public static LanguageManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("LanguageManager").AddComponent<LanguageManager>();
                instance.ChangeLanguage("en");
            }
            return instance;
        }
    }

    /// <summary/>
    public string GetSupportedSystemLanguageCode() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

    /// <summary/>
    public bool IsLanguageSupported(string languageCode) => File.Exists(PathOf(languageCode));

    /// <summary/>
    public void ChangeLanguage(string languageCode)
    {
        texts = XDocument.Load(PathOf(languageCode)).Root.Elements("data")
            .ToDictionary(data => (string)data.Attribute("name"), data => (string)data.Element("value"));
    }

    /// <summary/>
    public string GetTextValue(string key) => texts[key];

    private static string PathOf(string languageCode)
    {
        return Path.Combine(AppContext.BaseDirectory, "Localization", "Language." + languageCode + ".resx");
    }
}
