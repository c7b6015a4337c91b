/*
 * Keeps a smoothed frame time, optionally draws it with fps and quality level in the top-left
 * corner, and on a first run picks the vignette flag from measured frame rate. The choice is saved
 * under the vignette PlayerPrefs key, so later launches read it in Start and FixedUpdate skips the
 * measurement.
 */
using UnityEngine;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class FPSDisplay : MonoBehaviour
{
    /// <summary/>
    public bool showFPS;

    private float deltaTime;
    private float fps;
    private int qualityLevel;
    private float autoQualityTime = 2.0f;
    private bool isVignetteEnabled = true;
    private string prefsVignetteKey = "vignette";
    private readonly bool DEBUG;

    /// <summary/>
    void Start()
    {
        if (DEBUG)
            PlayerPrefs.DeleteKey(prefsVignetteKey);
        // A missing key reads as 0, so the flag starts false until a choice is saved.
        isVignetteEnabled = PlayerPrefs.GetInt(prefsVignetteKey, 0) != 0;
        toggleVignette(isVignetteEnabled);
        qualityLevel = 5;
        QualitySettings.SetQualityLevel(qualityLevel);
    }

    void Update()
    {
        // Moving average weighting each new frame by 0.1: from 0.020 s, a 0.030 s frame gives
        // 0.021 s.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    /// <summary/>
    void FixedUpdate()
    {
        if (!PlayerPrefs.HasKey(prefsVignetteKey))
        {
            // fps stays zero until OnGUI has computed it once, so the countdown only starts after
            // the first GUI pass.
            if (fps != 0 && autoQualityTime > 0)
            {
                autoQualityTime -= Time.fixedDeltaTime;
                autoQualityFpsCheck();
            }

            // Once the two seconds are used up the choice is saved; HasKey is then true and this
            // block stops running.
            if (autoQualityTime <= 0)
            {
                PlayerPrefs.SetInt(prefsVignetteKey, isVignetteEnabled ? 1 : 0);
                toggleVignette(isVignetteEnabled);
            }
        }
    }

    private void autoQualityFpsCheck()
    {
        fps = 1.0f / deltaTime;

        // Between 35 and 55 fps the flag is left as it is, so it does not flip on small swings.
        if (fps < 35 && isVignetteEnabled)
        {
            isVignetteEnabled = false;
            toggleVignette(false);
        }
        else if (fps > 55 && !isVignetteEnabled)
        {
            isVignetteEnabled = true;
            toggleVignette(true);
        }
    }

    private void toggleVignette(bool isOn) {
        isVignetteEnabled = isOn;
    }

    void OnGUI()
    {
        fps = 1.0f / deltaTime;
        if (showFPS)
        {
            var msec = deltaTime * 1000.0f;
            var w = Screen.width;
            var h = Screen.height;
            var style = new GUIStyle();

            // Height and font size are 2% of screen height with integer division: 1080 pixels
            // gives 21.
            var rect = new Rect(0, 0, w, h * 2 / 100);
            style.alignment = TextAnchor.UpperLeft;
            style.fontSize = h * 2 / 100;
            style.normal.textColor = Color.red;
            string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
            text += ", quality_level = " + qualityLevel;
            GUI.Label(rect, text, style);
        }
    }
}
