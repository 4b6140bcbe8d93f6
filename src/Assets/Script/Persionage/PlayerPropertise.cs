/*
 * Keeps the player's numbers and reports each change as a text message, built from a label, a
 * signed value and a colour name, pushed onto MessageManager's stack. Health and happiness change
 * through clamped methods that report the change actually made. The other properties grow by the
 * requested amount with no bound. NewDay adds the two daily gains, so they accrue only as often as
 * it is called, which InteractiveManager.EndDay does at each day end.
 */
using System;
using UnityEngine;

/// <summary>
/// 玩家的属性：健康、心情，以及智力、记忆、想象、创造、魅力、编程等
/// </summary>
[Serializable]
public class PlayerPropertise
{
    /// <summary>
    /// Both start at 80, and the methods below keep them within 0 to 100, but the fields are
    /// public, so a direct write skips that range.
    /// </summary>
    public float Health = 80;
    public float Happiness = 80;
    public int Wisdom;
    public int Menmery;
    public int Imaginary;
    public int Creative;
    public int Charm;
    public int CodeSkill;
    public int WillPower;
    public int Lucky;

    /// <summary>
    /// 每天自动增加的智力和想象
    /// </summary>
    public int WisdomGainEveryday;
    public int ImaginaryGainEveryday;

    public int GetWisdom
    {
        get
        {
            return Wisdom;
        }
    }

    public int GetMenmery
    {
        get
        {
            return Menmery;
        }
    }

    public int GetImaginary
    {
        get
        {
            return Imaginary;
        }
    }

    public int GetCharm
    {
        get
        {
            return Charm;
        }
    }

    public int GetWillPower
    {
        get
        {
            return WillPower;
        }
    }

    public int GetLucky
    {
        get
        {
            return Lucky;
        }
    }

    /// <summary>
    /// 把一次变化推入讯息堆栈，增加为绿色，减少为红色，如"智力+20:Green"
    /// </summary>
    public static void PushChange(string label, float value)
    {
        // Zero counts as a gain and is shown green, so a clamped change of nothing is still
        // pushed, as "健康+0:Green".
        PushChange(label, value, value >= 0 ? MessageColor.Green : MessageColor.Red);
    }

    /// <summary>
    /// 把一次变化推入讯息堆栈，用指定的颜色，如金钱的"金钱+150:Yellow"
    /// </summary>
    public static void PushChange(string label, float value, MessageColor color)
    {
        // A negative value already prints its own minus sign, so only non-negative values get a
        // "+": a loss of 5 gives "心情-5:Red". The colour is written as the enum member's name after
        // a colon.
        MessageManager.Instance.PushMessageInStack(label + (value >= 0 ? "+" : "") + value + ":" + color);
    }

    public void HealthRecover(float value)
    {
        float before = Health;
        // The reported change is the one after clamping: at 95, recovering 10 sets 100 and pushes
        // +5, not +10.
        Health = Mathf.Clamp(Health + value, 0, 100);
        PushChange("健康", Health - before);
    }

    public void HealthLose(float value)
    {
        float before = Health;
        Health = Mathf.Clamp(Health - value, 0, 100);
        PushChange("健康", Health - before);
    }

    public void HappinessRecover(float value)
    {
        float before = Happiness;
        Happiness = Mathf.Clamp(Happiness + value, 0, 100);
        PushChange("心情", Happiness - before);
    }

    /// <summary>
    /// 心情减少固定的值
    /// </summary>
    public void HappinessLoseInfix(float value)
    {
        float before = Happiness;
        Happiness = Mathf.Clamp(Happiness - value, 0, 100);
        PushChange("心情", Happiness - before);
    }

    /// <summary>
    /// 心情随机减少，最多减少max
    /// </summary>
    public void HappinessLoseInRandom(float max)
    {
        // The int overload of Range leaves out its upper end, hence the +1: a max of 10 gives a
        // loss of 1 to 10. A fractional max is truncated first, so 10.9 also gives 1 to 10.
        HappinessLoseInfix(UnityEngine.Random.Range(1, (int)max + 1));
    }

    public void GainWisdom(int value)
    {
        // Unlike the AndTalk methods, this adds without pushing any message.
        Wisdom += value;
    }

    public void GainWisdomAndTalk(int value)
    {
        Wisdom += value;
        // No cap here: the requested value is added and reported as is.
        PushChange("智力", value);
    }

    public void GainMenmeryAndTalk(int value)
    {
        Menmery += value;
        PushChange("记忆", value);
    }

    public void GainImaginaryAndTalk(int value)
    {
        Imaginary += value;
        PushChange("想象", value);
    }

    public void GainCreativeAndTalk(int value)
    {
        Creative += value;
        PushChange("创造", value);
    }

    public void GainCharmAndTalk(int value)
    {
        Charm += value;
        PushChange("魅力", value);
    }

    public void GainCodeSkillAndTalk(int value)
    {
        CodeSkill += value;
        PushChange("编程", value);
    }

    public void WisdomGainEverydayIncreasAndTalk(int value)
    {
        WisdomGainEveryday += value;
        PushChange("每日智力", value);
    }

    public void ImaginaryGainEverydayIncreaseAndTalk(int value)
    {
        ImaginaryGainEveryday += value;
        PushChange("每日想象", value);
    }

    /// <summary>
    /// 新的一天，加上每天自动增加的智力和想象
    /// </summary>
    public void NewDay()
    {
        // Only positive daily gains are applied and reported, and zero or negative ones add
        // nothing. Wisdom's message is pushed before imagination's.
        if (WisdomGainEveryday > 0)
        {
            GainWisdomAndTalk(WisdomGainEveryday);
        }
        if (ImaginaryGainEveryday > 0)
        {
            GainImaginaryAndTalk(ImaginaryGainEveryday);
        }
    }
}
