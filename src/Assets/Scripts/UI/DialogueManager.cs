/*
 * Sends speech to the player's word box or to another speaker's box, chains speech with an event
 * panel, and opens option boxes. Every routine is started as a coroutine on this component, so it
 * runs under this object rather than under the word box. The other speaker's name is written
 * before their text starts. Only the latest option box is stored, and CloseDialogue destroys that
 * one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 对话：玩家和其他人说的话、事件，以及选项框
/// </summary>
public class DialogueManager : MonoBehaviour
{
    public static DialogueManager Instance;

    /// <summary>
    /// 玩家的对话框
    /// </summary>
    public MyWord MyWordBox;

    /// <summary>
    /// 其他人的对话框，以及说话人的名字
    /// </summary>
    public MyWord NobodyWordBox;
    public Text NobodyName;

    [SerializeField]
    private NewOptionBox NewOptionBoxPrefabs;

    private NewOptionBox CurrentOptionBox;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void SayMyWord(string words)
    {
        StartCoroutine(MyWordBox.DoContent(words));
    }

    public void SayMyWordAndShowGain(string words)
    {
        StartCoroutine(MyWordBox.DoContentAndShowGain(words));
    }

    public void SayNobodyWord(string name, string words)
    {
        NobodyName.text = name;
        StartCoroutine(NobodyWordBox.DoContent(words));
    }

    public void SayNobodyWordAndShowGain(string name, string words)
    {
        NobodyName.text = name;
        StartCoroutine(NobodyWordBox.DoContentAndShowGain(words));
    }

    /// <summary>
    /// 玩家说完话后，显示发生的事件
    /// </summary>
    public void SayWordAndEventOccur(string words, string eventContent)
    {
        StartCoroutine(DoWordAndEvent(MyWordBox, words, eventContent));
    }

    /// <summary>
    /// 别人说完话后，显示发生的事件
    /// </summary>
    public void SayWordAndEventOccur(string name, string words, string eventContent)
    {
        NobodyName.text = name;
        StartCoroutine(DoWordAndEvent(NobodyWordBox, words, eventContent));
    }

    public void SayWordAndEventOccur(Character character, string words, string eventContent)
    {
        // Passes the character's Name, so this overload behaves exactly like the three-string
        // overload.
        SayWordAndEventOccur(character.Name, words, eventContent);
    }

    private IEnumerator DoWordAndEvent(MyWord wordBox, string words, string eventContent)
    {
        // The event panel starts only after the word box routine has ended, because each step is
        // yielded in turn.
        yield return StartCoroutine(wordBox.DoContent(words));
        yield return StartCoroutine(MessageManager.Instance.ShowEventPanelCoroutine(eventContent));
    }

    public void ShowNewOptionBox(List<OptionInfo> optionInfoList)
    {
        // Instantiate copies the template under this object; the stored reference then points only
        // to the newest box.
        CurrentOptionBox = Instantiate(NewOptionBoxPrefabs, transform);
        CurrentOptionBox.SetNewOptionBox(optionInfoList);
    }

    /// <summary>
    /// 关掉打开着的选项框
    /// </summary>
    public void CloseDialogue()
    {
        // Unity's null check is also true for a box that has already been destroyed, and Destroy
        // takes effect at the end of the frame.
        if (CurrentOptionBox != null)
        {
            Destroy(CurrentOptionBox.gameObject);
        }
    }
}
