/*
 * On game over, tints the high- and low-quality background materials with a red crash color and
 * fades the tint back to white over two seconds. The other game phases do nothing here.
 */
using System.Collections;
using UnityEngine;

/// <summary/>
public class LightManager : MonoBehaviour, GameManager.IGameManager
{
    private Light _light;
    private float _ambientLightIntensity;
    private float _crashLightIntensity;
    private static readonly float AMBIENT_LIGHT_INTENSITY = .9f;
    private static readonly float CRASH_LIGHT_INTENSITY = 2f;
    private static readonly float FADE_OUT_TIME = 2f;
    private static readonly Color ambientColor = Color.white;
    /// <summary>
    /// Dividing by 256 gives fractions slightly under the 0-255 ratio, such as 251/256, about 0.98.
    /// </summary>
    private static readonly Color crashColor = new Color(251.0f / 256.0f, 42.0f / 256.0f, 42.0f / 256.0f);

    [SerializeField]
    private Material bgMatHq;
    [SerializeField]
    private Material bgMatLq;
    private int tintPropID;

    private void Awake()
    {
        // Looked up once so each frame can set the tint by ID.
        tintPropID = Shader.PropertyToID("_Tint");
    }

    private IEnumerator FadeOutCrashLight() {
        float time = FADE_OUT_TIME;

        while (time > 0f)
        {
            // time/FADE_OUT_TIME falls from 1 to 0, so the color moves from crash to white; at 1 s
            // it is halfway.
            Color col = Color.Lerp(ambientColor, crashColor, time / FADE_OUT_TIME);
            bgMatHq.SetColor(tintPropID, col);
            bgMatLq.SetColor(tintPropID, col);

            // Yielding before the decrement means the first frame holds the full crash color.
            yield return null;
            time -= Time.deltaTime;
        }
    }

    /// <summary/>
    public void StartGame()
    {

    }

    /// <summary/>
    public void GameOver()
    {
        bgMatHq.SetColor(tintPropID, crashColor);
        bgMatLq.SetColor(tintPropID, crashColor);
        // SetColor changes the materials themselves, so every renderer using them shows the tint.
        StartCoroutine(FadeOutCrashLight());
    }

    /// <summary/>
    public void StartRewind()
    {

    }

    /// <summary/>
    public void FinishRewind()
    {

    }
}
