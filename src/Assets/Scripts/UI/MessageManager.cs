/*
 * Collects and displays short gain messages. Callers push strings onto a stack and then either
 * show them as rising coloured texts with ShowMessage, which expects "text:Color" entries, or join
 * them into one "|"-separated string with GetStackMessageStr for an event panel or dialogue. Every
 * read pops, so the stack is empty afterwards and the newest message comes out first. The first
 * instance to wake becomes Instance, and later ones leave it unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 这是用来显示获得了什么属性的类
/// </summary>
public class MessageManager : MonoBehaviour
{
    [SerializeField]
    private GameObject EventPanel;
    public static MessageManager Instance;
    public Text MessageText;
    private Stack<string> MessageStack = new Stack<string>();
    Color Green = new Color(0.09732112f, 0.764151f, 0.2071922f);
    Color Yellow = new Color(0.7924528f, 0.6088638f, 0.04859383f);
    Color Red = new Color(0.8113208f, 0.1747055f, 0.1415984f);
    private void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
        }
    }

    void Start ()
    {

	}

    /// <summary>
    /// 判断当前孩子是否还有Message
    /// </summary>
    public bool CheckChild()
    {
        // True while any message text or event panel remains, since both are instantiated under
        // this transform.
        if(this.transform.childCount > 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 推入一则消息
    /// </summary>
    public void PushMessageInStack(string message)
    {
        MessageStack.Push(message);
    }


    /// <summary>
    /// 　把堆栈中的消息全部打包，以| 分开
    /// </summary>
    public string GetStackMessageStr()
    {
        string TotalMessage = string.Empty;
        while(MessageStack.Count!=0)
        {
            string tem = MessageStack.Pop();
            if(TotalMessage.Length != 0)
            {
                // For example, pushing "a", "b" and "c" gives "c|b|a". An empty stack gives an
                // empty string.
                TotalMessage =  TotalMessage + "|" + tem;
            }
            else
            {
                TotalMessage = TotalMessage + tem;
            }
        }

        return TotalMessage;
    }

    public List<string> GetStackMessageStrOneByOne()
    {
        List<string> ReturnStr = new List<string>();
        while (MessageStack.Count != 0)
        {
            string tem = MessageStack.Pop();
            ReturnStr.Add(tem);
        }
        return ReturnStr;
    }


    /// <summary>
    /// 这是用来显示获得属性时的Message
    /// </summary>
    public void ShowMessage()
    {
        StartCoroutine(DoShowMessage());
    }
    private IEnumerator DoShowMessage()
    {
        while (MessageStack.Count != 0)
        {
            string tem = MessageStack.Pop();
            // An entry such as "Gold+10:Green" splits into the text and the colour key. An
            // unrecognised key keeps the prefab's colour.
            string[] temarray = tem.Split(':');
            Text NowText = Instantiate(MessageText, transform);
            NowText.text = temarray[0];
            switch (temarray[1])
            {
                case "Yellow":
                    NowText.color = Yellow;
                    break;

                case "Green":
                    NowText.color = Green;
                    break;
                case "Red":
                    NowText.color = Red;
                    break;
            }
            // Staggers the texts by half a second, so three messages appear at 0, 0.5 and 1.0 s.
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// 立刻显示一条信息
    /// </summary>
    /// <param name="content">讯息</param>
    /// <param name="color">讯息颜色</param>
    public void ShowMessageImmediate(string content, MessageColor color)
    {
        Text NowText = Instantiate(MessageText, transform);
        switch (color)
        {
            case MessageColor.Red:
                NowText.color = Red;
                break;
            case MessageColor.Green:
                NowText.color = Green;
                break;
            case MessageColor.Yellow:
                NowText.color = Yellow;
                break;
        }
        NowText.text = content;
    }



    /// <summary>
    /// 显示事件替代Message
    /// </summary>
    public void ShowEventPanel(string content)
    {
        // Drains the stack into the panel's effect text, so messages pushed before this call
        // appear there instead of as floating texts.
        GameObject TemEventPanel = Instantiate(this.EventPanel, transform);
        EventPanel script = TemEventPanel.GetComponentInChildren<EventPanel>();
        string effect = GetStackMessageStr();
        script.ShowEvent(content, effect);
    }

    /// <summary>
    /// 显示事件替代Message，且停止时间
    /// </summary>
    public IEnumerator ShowEventPanelCoroutine(string content)
    {
        GameObject TemEventPanel = Instantiate(this.EventPanel, transform);
        EventPanel script = TemEventPanel.GetComponentInChildren<EventPanel>();
        string effect = GetStackMessageStr();
        yield return StartCoroutine(script.DoContentButDontClose(content, effect));
        // Once the panel's coroutine returns, every child of this object is destroyed, including
        // floating texts that are still rising.
        DestroyChild();

    }

    public void CloseEvenPanel()
    {
    }






    /// <summary>
    /// 删除自己下面所有的子物体
    /// </summary>
    public void DestroyChild()
    {
        for (int i = transform.childCount - 1; i >= 0; --i)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}
