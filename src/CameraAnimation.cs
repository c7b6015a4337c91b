/*
 * Shake runs a coroutine that jitters the local position each frame for shakeTime seconds and then
 * restores it.
 */
using System.Collections;
using UnityEngine;

/// <summary/>
public class CameraAnimation : MonoBehaviour
{
    /// <summary/>
    public float shakeTime = 0.3f;
    /// <summary/>
    public float shakeDistance = 0.2f;

    /// <summary/>
    public void Shake()
    {
        StartCoroutine(ShakeAnim());
    }

    private IEnumerator ShakeAnim()
    {
        var originPos = transform.localPosition;
        for (float time = 0; time < shakeTime; time += Time.deltaTime)
        {
            // Offsets are random on x and y within ±shakeDistance, ±0.2 by default, while z stays
            // put.
            transform.localPosition = originPos + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shakeDistance;
            yield return null;
        }
        transform.localPosition = originPos;
    }
}
