/*
 * Shows an event's text and its effects, then waits for a left mouse press; ShowEvent also
 * destroys the panel after that press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 事件面板：显示发生的事件和它带来的影响，点击后结束
/// </summary>
public class EventPanel : MonoBehaviour
{
    public Text ContentText;
    public Text EffectText;

    /// <summary>
    /// 显示事件，等待点击，不关闭面板
    /// </summary>
    /// <param name="effect">以|分开的讯息，如"智力+20:Green|心情-3:Red"</param>
    public IEnumerator DoContentButDontClose(string content, string effect)
    {
        ContentText.text = content;
        List<string> effectLines = new List<string>();
        foreach (string message in effect.Split('|'))
        {
            // Only the part before the first ':' is kept, so "智力+20:Green|心情-3:Red" shows "智力+20"
            // and "心情-3" on two lines; an empty effect gives empty text.
            effectLines.Add(message.Split(':')[0]);
        }
        EffectText.text = string.Join("\n", effectLines);
        // GetMouseButtonDown is true only in the frame the button goes down, so the loop checks
        // once a frame and resumes after yield return null.
        while (!Input.GetMouseButtonDown(0))
        {
            yield return null;
        }
    }

    /// <summary>
    /// 显示事件，点击后关闭面板
    /// </summary>
    public void ShowEvent(string content, string effect)
    {
        StartCoroutine(DoShowEvent(content, effect));
    }

    private IEnumerator DoShowEvent(string content, string effect)
    {
        yield return StartCoroutine(DoContentButDontClose(content, effect));
        // Destroys the whole panel object, not just this component.
        Destroy(gameObject);
    }
}
