/*
 * Serializable data for one option: the kind of source offering it (an item, nobody or a
 * character) and its name, the option's order and name, its activity and effect text, its action
 * point, patience and money costs, and its condition, which is none, one or two player properties
 * with minimum values, or a special event.
 */
using System;

/// <summary>
/// 一个选项的信息：谁提供的、叫什么、做什么活动、消耗多少、出现的条件
/// </summary>
[Serializable]
public class OptionInfo
{
    public NpcLabelType InfoType;
    public string CharacterOrItemName;
    public int OptionOrder;
    public string OptionName;
    public string ActivityName;
    public string EffectText;
    public int ActionPointComsume;
    public int PatienceSpend;
    public int MoneySpend;
    public OptionConditionType optionConditionType;
    public PlayerPropertiseName PropertiseOne;
    public int propertiseOneMinValue;
    public PlayerPropertiseName PropertiseTwo;
    public int propertiseTwoMinValue;
    public string EventName;
}

public enum NpcLabelType
{
    Item,
    Nobody,
    Character
}

public enum OptionConditionType
{
    NoCondition,
    OnePropertise,
    TwoPropertise,
    SpecialEvent
}

public enum PlayerPropertiseName
{
    Charm,
    WillPower,
    Lucky,
    Wisdom,
    CharacterRelationship
}
