/*
 * The player's single instance, holding stats and money that starts at 1000. GainMoney changes
 * money silently and is used for option costs. GainMoneyAndSay and GainMoneyByPartTimeJob also
 * push a yellow "金钱" change message.
 */
using UnityEngine;

/// <summary>
/// 玩家：属性和金钱
/// </summary>
public class Player : MonoBehaviour
{
    public static Player Instance;

    public PlayerPropertise playerPropertise = new PlayerPropertise();

    public int money = 1000;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// 不显示讯息地得到（或退回）金钱
    /// </summary>
    public void GainMoney(int value)
    {
        // There is no lower bound, so a cost larger than the player's money leaves it negative.
        money += value;
    }

    public void GainMoneyAndSay(int value)
    {
        money += value;
        PlayerPropertise.PushChange("金钱", value, MessageColor.Yellow);
    }

    /// <summary>
    /// 兼职得到的报酬
    /// </summary>
    public void GainMoneyByPartTimeJob(int value)
    {
        GainMoneyAndSay(value);
    }
}
