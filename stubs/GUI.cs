// Stand-in for Unity's GUI: the labels of the last OnGUI are kept for the host to print.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary/>
public static class GUI
{
    /// <summary/>
    public static readonly List<string> labels = new List<string>();

    /// <summary/>
    public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
}
