// Stand-in for Unity's PlayerPrefs: kept in PlayerPrefs.txt in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

/// <summary/>
public static class PlayerPrefs
{
    private const string path = "PlayerPrefs.txt";
    private static Dictionary<string, int> prefs;

    private static Dictionary<string, int> Prefs => prefs ??= File.Exists(path)
        ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
        : new Dictionary<string, int>();

    /// <summary/>
    public static int GetInt(string key) => GetInt(key, 0);

    /// <summary/>
    public static int GetInt(string key, int defaultValue) => Prefs.GetValueOrDefault(key, defaultValue);

    /// <summary/>
    public static void SetInt(string key, int value)
    {
        Prefs[key] = value;
        Save();
    }

    /// <summary/>
    public static bool HasKey(string key) => Prefs.ContainsKey(key);

    /// <summary/>
    public static void DeleteKey(string key)
    {
        Prefs.Remove(key);
        Save();
    }

    /// <summary/>
    public static void DeleteAll()
    {
        Prefs.Clear();
        Save();
    }

    /// <summary>
    /// The file is rewritten on every change; Unity keeps changes in memory until PlayerPrefs.Save
    /// or quitting.
    /// </summary>
    private static void Save() => File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
}
