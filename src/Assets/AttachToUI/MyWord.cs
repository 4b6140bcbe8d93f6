/*
 * Types text into a dialogue box one character at a time and pages through it on mouse clicks.
 * DoContent and DoContentAndShowGain scale the box in, split the text at each full-width "；" into
 * sentences, and for each one run DoSentence, wait until a click sets waitForClick, then fade the
 * continue prompt out. Update records a click only while ClickerContinueIsReady is true.
 * ShowContinueText sets that flag after the prompt fades in and HideContinueText clears it, so
 * clicks made during typing are ignored.
 */
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class MyWord : MonoBehaviour
{
    public Text Content;
    [SerializeField]
    protected float WriteCharacterSpeed;
    public Text ClickerContinue;
    private bool ClickerContinueIsReady;

    protected StringBuilder output = new StringBuilder();

    private bool waitForClick = false;

    private UIAnimation uiAnimation;
    private void Awake()
    {
        uiAnimation = GetComponent<UIAnimation>();
    }


    private void Update()
    {
        if (ClickerContinueIsReady)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The flag stays set until the paging loop consumes it, so several clicks before
                // the check still advance only one sentence.
                waitForClick = true;
            }
        }
    }

    public IEnumerator DoContentAndShowGain(string content)
    {

        // Pending gain messages are drained from MessageManager's stack, joined with "|", and
        // appended as one last bracketed sentence, so they page after the main text. An empty
        // stack adds nothing.
        string tem = MessageManager.Instance.GetStackMessageStr();
        if (tem.Length != 0)
        {
            content += "；(" + tem + ")";
        }
        this.Content.text = string.Empty;
        yield return StartCoroutine(uiAnimation.ScaleIn(0.2f));
        string[] sentence = Regex.Split(content, "；");
        for (int i = 0; i < sentence.Length; ++i)
        {
            yield return StartCoroutine(DoSentence(sentence[i]));
            while (!waitForClick)
            {
                yield return null;
            }
            waitForClick = false;
            yield return StartCoroutine(HideContinueText());
        }
        yield return StartCoroutine(uiAnimation.ScaleOut(0.2f));
    }



    /// <summary>
    /// 显示一段文字，带有"；"切割
    /// </summary>
    public IEnumerator DoContent(string content)
    {
        this.Content.text = string.Empty;
        yield return StartCoroutine(uiAnimation.ScaleIn(0.2f));
        string[] sentence = Regex.Split(content, "；");
        for(int i = 0; i < sentence.Length; ++i)
        {
            yield return StartCoroutine(DoSentence(sentence[i]));
            while(!waitForClick)
            {
                yield return null;
            }
            waitForClick = false;
            yield return StartCoroutine(HideContinueText());

        }
        yield return StartCoroutine(uiAnimation.ScaleOut(0.2f));
    }

    /// <summary>
    /// 显示一句话（一行）
    /// </summary>
    private IEnumerator DoSentence(string sentence)
    {
        yield return StartCoroutine(HideContinueText());
        // Clears the shared buffer so each sentence starts on an empty line instead of continuing
        // the previous one.
        output.Remove(0, output.Length);
        for (int i = 0; i < sentence.Length; i++)
        {

            string tem = sentence.Substring(i, 1);
            output.Append(tem);
            Content.text = output.ToString();
            // Plays the tap sound on characters 0, 4, 8 and so on, which is once every four
            // characters.
            if (i % 4 == 0 )
            {
                SoundManager.Instance.PlayTapSound();
            }
            yield return new WaitForSeconds(1 / WriteCharacterSpeed);
            
        }
        yield return StartCoroutine(ShowContinueText());
        
    }

    private IEnumerator HideContinueText()
    {
        ClickerContinueIsReady = false;
        yield return StartCoroutine(ClickerContinue.GetComponent<UIAnimation>().FadeOut(0.05f));
    }
    private IEnumerator ShowContinueText()
    {
        yield return StartCoroutine(ClickerContinue.GetComponent<UIAnimation>().FadeIn(0.05f));
        ClickerContinueIsReady = true;
    }



}
