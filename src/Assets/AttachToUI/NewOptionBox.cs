/*
 * Builds a panel of option buttons from a list, sizes it to fit, and slides it in; clicking any of
 * its buttons slides it out and destroys it. SetNewOptionBox instantiates a NewOption for each
 * OptionInfo that passes CheckOptionCondition, and hooks CloseOptionBox to the button before
 * SetOption adds the option's own handler. A condition either compares player properties or a
 * character's favour against a minimum using strict greater-than, or asks EventManager whether a
 * named place event is happening. Show and Hide move Content sideways by its own width at
 * OptionBoxMoveSpeed per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewOptionBox : MonoBehaviour
{
    /// <summary>
    /// Distance moved per frame by Vector3.MoveTowards in DoShow and DoHide. It is not per second,
    /// so the slide time depends on the frame rate.
    /// </summary>
    [SerializeField]
    float OptionBoxMoveSpeed;
    [SerializeField]
    NewOption NewOptionPrefabs;

    [SerializeField]
    RectTransform Content;
    [SerializeField]
    RectTransform ButtonsBG;



    public void SetNewOptionBox(List<OptionInfo> OptionInfoList)
    {
        // The background's size before rebuilding, kept to work out how much the height changes.
        Vector2 tem = ButtonsBG.sizeDelta;


        List<NewOption> newOptionList = new List<NewOption>();
        foreach (OptionInfo item in OptionInfoList)
        {
            if (CheckOptionCondition(item) == true)
            {
                NewOption tempNewOption = Instantiate(NewOptionPrefabs, ButtonsBG);
                tempNewOption.btn.onClick.AddListener(CloseOptionBox);
                tempNewOption.SetOption(item);
                newOptionList.Add(tempNewOption);
            }
        }

        //由此就搞定了每个回答的按钮的展示了

        float height = newOptionList.Count > 0 ? newOptionList[0].GetComponent<RectTransform>().sizeDelta.y : 0;
        float startheigh = ButtonsBG.GetComponent<VerticalLayoutGroup>().padding.top;
        float spaceheigh = ButtonsBG.GetComponent<VerticalLayoutGroup>().spacing;
        // Height for n buttons is n heights plus n-1 gaps plus the top padding counted twice,
        // which assumes the bottom padding equals the top. For example, three buttons of 80 with
        // spacing 10 and top padding 20 give 240 + 20 + 40 = 300. Every button is taken to have
        // the first one's height. With no buttons the result is 2 × padding − spacing.
        float Finalheight = height * newOptionList.Count + spaceheigh * (newOptionList.Count - 1) + 2 * startheigh;

        float HeighChange = Finalheight - tem.y;

        ButtonsBG.sizeDelta = new Vector2(ButtonsBG.sizeDelta.x, Finalheight);

        // Content grows or shrinks by the same amount as the background. Its y is reset to 0 so
        // the list starts from the top.
        Content.sizeDelta = new Vector2(Content.sizeDelta.x, Content.sizeDelta.y + HeighChange);
        Content.localPosition = new Vector2(Content.localPosition.x, 0);
        Show();
    }


    /// <summary>
    /// 关掉就是Hide
    /// </summary>
    public void CloseOptionBox()
    {
        Hide();
    }



    private bool CheckOptionCondition(OptionInfo info)
    {
        switch (info.optionConditionType)
        {
            case OptionConditionType.NoCondition:
                return true;

            case OptionConditionType.OnePropertise:
                if (CheckPropertiy(info, info.PropertiseOne, info.propertiseOneMinValue) == true)
                {
                    return true;
                }
                return false;
            case OptionConditionType.TwoPropertise:
                if (CheckPropertiy(info, info.PropertiseOne, info.propertiseOneMinValue) == true && CheckPropertiy(info, info.PropertiseTwo, info.propertiseTwoMinValue) == true)
                {
                    return true;
                }
                return false;

            case OptionConditionType.SpecialEvent:
                return EventManager.Instance.IsPlaceEventHappenning(info.EventName);

            default:
                Debug.LogError("HaventFinishYet");
                return false;
        }
    }

    private bool CheckPropertiy(OptionInfo info, PlayerPropertiseName ppn, int MinValue)
    {
        switch (ppn)
        {
            case PlayerPropertiseName.Charm:
                // The test is strictly greater, so a Charm equal to MinValue fails: a minimum of 5
                // needs 6 or more. The other properties follow the same rule.
                if (Player.Instance.playerPropertise.GetCharm > MinValue)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            case PlayerPropertiseName.WillPower:
                if (Player.Instance.playerPropertise.GetWillPower > MinValue)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            case PlayerPropertiseName.Lucky:
                if (Player.Instance.playerPropertise.GetLucky > MinValue)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            case PlayerPropertiseName.Wisdom:
                if (Player.Instance.playerPropertise.GetWisdom > MinValue)
                {
                    return true;
                }
                else
                {
                    return false;

                }


            case PlayerPropertiseName.CharacterRelationship:
                // Looks up the character named by CharacterOrItemName. If none is found, it logs
                // an error and the option is left out.
                Character tem = CharacterManager.Instance.GetCharacter(info.CharacterOrItemName);
                if (tem != null)
                {
                    if (tem.relationshipAndFavorite.GetFavoriteDegree > MinValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Debug.LogError("SomeThingWrong");
                    return false;
                }

            default:
                return false;
        }
    }

    public void Hide()
    {
        StartCoroutine(DoHide());
    }
    public void Show()
    {
        StartCoroutine(DoShow());
    }

    private IEnumerator DoHide()
    {
        // The target is one Content width to the right of the current position, at y 0. The loop
        // ends only when the position equals the target exactly, which MoveTowards reaches on its
        // final step.
        Vector2 pos = new Vector2(Content.transform.localPosition.x + Content.GetComponent<RectTransform>().rect.width, 0);
        while (!Content.transform.localPosition.Equals((Vector3)pos))
        {
            Content.transform.localPosition = Vector3.MoveTowards(Content.transform.localPosition, pos, OptionBoxMoveSpeed);
            yield return null;
        }
        // The whole option box is destroyed after sliding out, so the next set of options needs a
        // newly created box.
        Destroy(gameObject);
    }


    private IEnumerator DoShow()
    {
        Vector2 pos = new Vector2(Content.transform.localPosition.x - Content.GetComponent<RectTransform>().rect.width, 0);
        while (!Content.transform.localPosition.Equals((Vector3)pos))
        {
            Content.transform.localPosition = Vector3.MoveTowards(Content.transform.localPosition, pos, OptionBoxMoveSpeed);
            yield return null;
        }
    }
}
