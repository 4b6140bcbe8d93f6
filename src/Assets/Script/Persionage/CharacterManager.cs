/*
 * Keeps the list of named characters and checks and charges for dialogue options. Callers test an
 * option with TryDoActivity, take its costs with OptionConsum, then run its activity by name
 * through DoActivity. DoActivity looks up a public method on ItemActivity by reflection. Patience
 * is checked and spent only when the option targets a character that is in the list.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 管理角色，以及选项的消耗和选项对应的活动
/// </summary>
public class CharacterManager : MonoBehaviour
{
    public static CharacterManager Instance;

    private List<Character> CharacterList = new List<Character>();

    private ItemActivity itemActivity = new ItemActivity();

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        // The three characters are created anew each time this component wakes.
        CharacterList.Add(new Character("啊聪"));
        CharacterList.Add(new Character("阿宅"));
        CharacterList.Add(new Character("网瘾少女"));
    }

    public Character GetCharacter(string name)
    {
        // Returns null when no character has that exact name.
        return CharacterList.Find(item => item.Name == name);
    }

    /// <summary>
    /// 行动力、金钱（和角色的耐心）够不够做这个选项
    /// </summary>
    public bool TryDoActivity(OptionInfo info)
    {
        // The checks run in order (action points, money, patience) and stop at the first
        // shortfall, so only one red message appears. With 3 action points against a cost of 5,
        // this check fails even if money is short too.
        if (Timer.Instance.ActionPoint < info.ActionPointComsume)
        {
            MessageManager.Instance.ShowMessageImmediate("行动力不足", MessageColor.Red);
            return false;
        }
        if (Player.Instance.money < info.MoneySpend)
        {
            MessageManager.Instance.ShowMessageImmediate("金钱不足", MessageColor.Red);
            return false;
        }
        if (info.InfoType.Equals(NpcLabelType.Character))
        {
            Character character = GetCharacter(info.CharacterOrItemName);
            // An unknown character name skips the patience check instead of failing it.
            if (character != null && character.Patience < info.PatienceSpend)
            {
                MessageManager.Instance.ShowMessageImmediate("耐心不足", MessageColor.Red);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 扣掉选项的消耗，不显示讯息
    /// </summary>
    public void OptionConsum(OptionInfo info)
    {
        // Costs are negated and applied without any checks, so money can go below zero unless
        // TryDoActivity passed first.
        Timer.Instance.ActionPointGainAndNoDisplay(-info.ActionPointComsume);
        Player.Instance.GainMoney(-info.MoneySpend);
        if (info.InfoType.Equals(NpcLabelType.Character))
        {
            Character character = GetCharacter(info.CharacterOrItemName);
            if (character != null)
            {
                character.Patience -= info.PatienceSpend;
            }
        }
    }

    public void DoActivity(string activityName, OptionInfo info)
    {
        DoItemActivity(activityName, info);
    }

    /// <summary>
    /// 按名字做ItemActivity里的活动
    /// </summary>
    public void DoItemActivity(string activityName, OptionInfo info)
    {
        // Only a public method with exactly one OptionInfo parameter matches; a method with any
        // other signature counts as missing.
        MethodInfo activity = typeof(ItemActivity).GetMethod(activityName, new[] { typeof(OptionInfo) });
        if (activity == null)
        {
            Debug.LogError("没有这个活动：" + activityName);
            return;
        }
        // An exception thrown inside the activity reaches the caller wrapped in a
        // TargetInvocationException.
        activity.Invoke(itemActivity, new object[] { info });
    }
}
