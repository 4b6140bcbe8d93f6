/*
 * Static memory shared by all game code for one run. It holds today's actions as strings, per-key
 * counts for today, health buffs with the days they have left, and assorted counters. NewDay
 * clears the per-day parts and counts the buffs down. TalkWithXuezha, TalkWithXueba, 小孩对话次数,
 * 大叔对话次数 and CurrentSelectBook are not reset there.
 */
using System.Collections.Generic;

/// <summary>
/// 游戏的记忆：一天之内做过的事、做过几次，以及要记很多天的事
/// </summary>
public static class GlobalMemery
{
    /// <summary>
    /// 今天做过的事，新的一天清空
    /// </summary>
    public static List<string> OneDayMemeryStr = new List<string>();

    /// <summary>
    /// 今天每件事做过的次数，新的一天清空
    /// </summary>
    public static Dictionary<string, int> OneDayCount = new Dictionary<string, int>();

    /// <summary>
    /// 身体状态，以及还要持续的天数
    /// </summary>
    public static Dictionary<string, int> HealthBuffDic = new Dictionary<string, int>();

    public static string CurrentSelectBook = string.Empty;

    public static int TalkWithXuezha;
    public static int TalkWithXueba;
    /// <summary>
    /// 今天和学渣讨论游戏的次数
    /// </summary>
    public static int 学渣讨论游戏次数
    {
        // Counts the entries equal to "与学渣讨论游戏", so each further entry with that string raises the
        // count by one.
        get { return OneDayMemeryStr.FindAll(memery => memery == "与学渣讨论游戏").Count; }
    }
    public static int 小孩对话次数;
    public static int 小孩单日对话;
    public static int 大叔对话次数;
    public static int 大叔单日对话;
    public static int 苏珊单日对话;
    public static int 皮皮单日对话;
    public static int 考研培训次数;

    public static bool OneDayMemeryContains(string memery)
    {
        return OneDayMemeryStr.Contains(memery);
    }

    /// <summary>
    /// 今天再做一次这件事，返回做过的次数是否还在times次以内
    /// </summary>
    public static bool OneDayCountContains(string key, int times)
    {
        if (OneDayCount.ContainsKey(key))
        {
            // The count rises on every call, even past the limit.
            OneDayCount[key]++;
        }
        else
        {
            OneDayCount.Add(key, 1);
        }
        // With times set to 2, the first two calls return true and the third returns false.
        return OneDayCount[key] <= times;
    }

    public static bool HealthBuffDicContainKey(string key)
    {
        return HealthBuffDic.ContainsKey(key);
    }

    /// <summary>
    /// 新的一天：清空一天的记忆，身体状态少一天
    /// </summary>
    public static void NewDay()
    {
        OneDayMemeryStr.Clear();
        OneDayCount.Clear();
        小孩单日对话 = 0;
        大叔单日对话 = 0;
        苏珊单日对话 = 0;
        皮皮单日对话 = 0;
        考研培训次数 = 0;
        // The keys are copied first because removing from a dictionary while enumerating it
        // throws; a buff with 1 day left drops to 0 and is removed.
        foreach (string buff in new List<string>(HealthBuffDic.Keys))
        {
            HealthBuffDic[buff]--;
            if (HealthBuffDic[buff] <= 0)
            {
                HealthBuffDic.Remove(buff);
            }
        }
    }
}
