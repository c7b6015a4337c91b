// Stand-in for Unity's Material: the colours that are set on it.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary/>
public class Material : Object
{
    private readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();

    /// <summary/>
    public void SetColor(int nameID, Color value) => colors[nameID] = value;

    /// <summary/>
    public Color GetColor(int nameID) => colors.GetValueOrDefault(nameID, Color.white);
}
