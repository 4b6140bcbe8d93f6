/*
 * Tracks the day's action points on one instance reached through Instance, and runs long
 * activities as coroutines. The Recover and Lose methods clamp the value and report the change
 * through PlayerPropertise.PushChange, while ActionPointGainAndNoDisplay changes it silently and
 * unclamped. NewDay refills to MaxActionPoint, and InteractiveManager.EndDay calls it at each day
 * end.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 一天的行动力，以及要花时间的活动
/// </summary>
public class Timer : MonoBehaviour
{
    public static Timer Instance;

    public int MaxActionPoint = 100;

    public int ActionPoint = 100;

    /// <summary>
    /// 做长时间活动时显示正在做什么
    /// </summary>
    public Text ProgressText;

    [SerializeField]
    private float LongActivitySeconds = 1;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// 不显示讯息地增加（或减少）行动力
    /// </summary>
    public void ActionPointGainAndNoDisplay(int value)
    {
        // No clamp: the value can go below 0 or above MaxActionPoint, and nothing is reported.
        ActionPoint += value;
    }

    public void ActionPointRecover(int value)
    {
        int before = ActionPoint;
        ActionPoint = Mathf.Min(ActionPoint + value, MaxActionPoint);
        PlayerPropertise.PushChange("行动力", ActionPoint - before);
    }

    public void ActionPointLose(int value)
    {
        int before = ActionPoint;
        // Floored at 0, and the change made is what gets reported: at 5, losing 10 reports -5.
        ActionPoint = Mathf.Max(ActionPoint - value, 0);
        PlayerPropertise.PushChange("行动力", ActionPoint - before);
    }

    /// <summary>
    /// 要花一段时间的活动：显示正在做的事，等一会儿，再得到结果
    /// </summary>
    public void ActionPointComsumeLong(Action done, string doing)
    {
        // The callback runs only after LongActivitySeconds, not before this returns. The coroutine
        // runs on this behaviour, so Timer's object must be active for it to start.
        StartCoroutine(DoActionPointComsumeLong(done, doing));
    }

    private IEnumerator DoActionPointComsumeLong(Action done, string doing)
    {
        ProgressText.text = doing;
        ProgressText.gameObject.SetActive(true);
        yield return new WaitForSeconds(LongActivitySeconds);
        // The progress text is already hidden by the time done runs.
        ProgressText.gameObject.SetActive(false);
        done();
    }

    /// <summary>
    /// 新的一天，行动力回满
    /// </summary>
    public void NewDay()
    {
        // Only a shortfall is refilled. The refill goes through ActionPointRecover so it is
        // reported: at 70 it pushes +30. A value above MaxActionPoint is left as it is.
        if (ActionPoint < MaxActionPoint)
        {
            ActionPointRecover(MaxActionPoint - ActionPoint);
        }
    }
}
