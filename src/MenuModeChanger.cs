/*
 * Holds the menu's mode, which is Normal until set; ScoresManager sets NewRecord or Normal on each
 * score update.
 */
using UnityEngine;

/// <summary/>
public class MenuModeChanger : MonoBehaviour
{
    private MenuModes menuMode;

    /// <summary/>
    public MenuModes GetMenuMode()
    {
        return menuMode;
    }

    /// <summary/>
    public void SetMenuMode(MenuModes mode)
    {
        menuMode = mode;
    }

    /// <summary/>
    public enum MenuModes
    {
        /// <summary/>
        Normal,
        /// <summary/>
        NewRecord
    }
}
