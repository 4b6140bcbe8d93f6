/*
 * Fills one option button from an OptionInfo and runs its activity when clicked. SetOption writes
 * the name and effect text and shows the action-point cost only when it is above zero. It shows
 * the patience cost only for Character options with a positive cost, and shows the money bag with
 * its amount only when MoneySpend is positive. OnClick asks CharacterManager whether the activity
 * can be done, applies its costs, and dispatches it to DoActivity for Character options or to
 * DoItemActivity for Item and Nobody options.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NewOption : MonoBehaviour
{

    [SerializeField]
    Text OptionNameText;

    /// <summary>
    /// 启用与否看那个钱袋子
    /// </summary>
    [SerializeField]
    Image MoneySpend;

    /// <summary>
    /// 这是体力消耗
    /// </summary>
    [SerializeField]
    Text OptionConsume;

    /// <summary>
    /// 这是耐心消耗
    /// </summary>
    [SerializeField]
    Text OptionPatienceConsume;

    [SerializeField]
    Text EffectText;

    public Button btn;


    OptionInfo info;

    private void Awake()
    {
    }

    public void SetOption(OptionInfo info)
    {
        this.info = info;
        OptionNameText.text = info.OptionName;
        EffectText.text = info.EffectText;
        if (info.ActionPointComsume > 0)
        {
            OptionConsume.text = "行动力消耗：" + info.ActionPointComsume;
        }
        else
        {
            OptionConsume.text = string.Empty;
        }

        if (info.InfoType.Equals(NpcLabelType.Character) && info.PatienceSpend > 0)
        {
            OptionPatienceConsume.text = "耐心消耗：" + info.PatienceSpend;
        }
        else
        {
            OptionPatienceConsume.text = string.Empty;
        }

        if(info.MoneySpend > 0)
        {
            MoneySpend.gameObject.SetActive(true);
            // The amount is written into a child named "content" under the money bag image.
            MoneySpend.transform.Find("content").GetComponent<Text>().text = info.MoneySpend.ToString();
        }
        else
        {
            MoneySpend.gameObject.SetActive(false);
        }
        btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // TryDoActivity runs before OptionConsum, so costs are charged only after the check
        // passes. InfoType values other than Character, Item and Nobody do nothing.
        if (info.InfoType.Equals(NpcLabelType.Character) && CharacterManager.Instance.TryDoActivity(info))
        {
            CharacterManager.Instance.OptionConsum(info);
            CharacterManager.Instance.DoActivity(info.ActivityName, info);

        }
        if (info.InfoType.Equals(NpcLabelType.Item) || info.InfoType.Equals(NpcLabelType.Nobody))
        {
            if (CharacterManager.Instance.TryDoActivity(info))
            {
                CharacterManager.Instance.OptionConsum(info);
                CharacterManager.Instance.DoItemActivity(info.ActivityName, info);
            }

        }
    }

}
