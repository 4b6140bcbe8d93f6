/*
 * Plays show and hide transitions as coroutines: each public method hands fixed endpoints to one
 * of two loops that, once per frame, set a uniform local scale or the alpha of a CanvasGroup on
 * the same object by linear interpolation over the given seconds.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 界面的出现和消失：缩放和淡入淡出
/// </summary>
public class UIAnimation : MonoBehaviour
{
    public IEnumerator ScaleIn(float seconds)
    {
        yield return DoScale(0, 1, seconds);
    }

    public IEnumerator ScaleOut(float seconds)
    {
        yield return DoScale(1, 0, seconds);
    }

    public IEnumerator FadeIn(float seconds)
    {
        yield return DoFade(0, 1, seconds);
    }

    public IEnumerator FadeOut(float seconds)
    {
        yield return DoFade(1, 0, seconds);
    }

    private IEnumerator DoScale(float from, float to, float seconds)
    {
        for (float time = 0; time < seconds; time += Time.deltaTime)
        {
            transform.localScale = Vector3.one * Mathf.Lerp(from, to, time / seconds);
            yield return null;
        }
        // Sets the exact end value, because the last Lerp ran with time still below seconds; with
        // zero or negative seconds the loop never runs and this jumps straight to the end without
        // waiting a frame.
        transform.localScale = Vector3.one * to;
    }

    private IEnumerator DoFade(float from, float to, float seconds)
    {
        CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
        for (float time = 0; time < seconds; time += Time.deltaTime)
        {
            canvasGroup.alpha = Mathf.Lerp(from, to, time / seconds);
            yield return null;
        }
        canvasGroup.alpha = to;
    }
}
