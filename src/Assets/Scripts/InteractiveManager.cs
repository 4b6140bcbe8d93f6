/*
 * Holds bedroom-level game state on one instance reached through Instance: the bed and table
 * panels, the game rank and its points, two win rates, counts of books read by type, and the names
 * of owned commodities. EndDay runs the day-end steps of the other managers in a fixed order. The
 * win-rate methods report their changes through PlayerPropertise.PushChange, as the player's
 * properties do.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 卧室里的面板、一天的结束，以及游戏、篮球、读书和拥有的商品
/// </summary>
public class InteractiveManager : MonoBehaviour
{
    public static InteractiveManager Instance;

    public MyBedPanel MyBedPanel;
    public GameObject MyTablePanel;
    public CurrentArrangeSubjects currentArrangeSubjects;

    public LOLRank lolRank = LOLRank.青铜;
    public int RankPoint;
    public int WinRate = 30;

    [SerializeField]
    private int 篮球赛胜率 = 30;

    /// <summary>
    /// 每种书读过的本数
    /// </summary>
    private Dictionary<BookType, int> BooksRead = new Dictionary<BookType, int>();

    /// <summary>
    /// 拥有的商品
    /// </summary>
    public List<string> CommodityOwn = new List<string>();

    private void Awake()
    {
        // The first instance to wake becomes Instance and a later one leaves it unchanged, so
        // Instance stays null until some Awake has run.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void OpenMyBedPanel()
    {
        MyBedPanel.gameObject.SetActive(true);
    }

    public void CloseMyBedPanel()
    {
        MyBedPanel.Close();
    }

    public void OpenMyTablePanel()
    {
        MyTablePanel.SetActive(true);
    }

    /// <summary>
    /// 一天结束：新的一天，行动力回满，每日增长，安排的学习，过一天，然后显示得到的讯息
    /// </summary>
    public void EndDay()
    {
        // ShowMessage must run last because it shows the messages pushed by the steps before it,
        // such as the action point refill from Timer.NewDay and the daily gains from
        // PlayerPropertise.NewDay.
        GlobalMemery.NewDay();
        Timer.Instance.NewDay();
        Player.Instance.playerPropertise.NewDay();
        currentArrangeSubjects.StudyArrangeSubjects();
        GameManager.Instance.CountDay();
        MessageManager.Instance.ShowMessage();
    }

    /// <summary>
    /// 得到排位分，满100分升一段
    /// </summary>
    public void WinPiontGain(int point, ref bool success)
    {
        // Each call moves up at most one rank. From 90, gaining 190 gives 280, then 180 and one
        // rank up, and 180 points are left for the next call. At 最强王者 the points still wrap and
        // success is still set. success is only ever set to true, so the caller must pass it in as
        // false.
        RankPoint += point;
        if (RankPoint >= 100)
        {
            RankPoint -= 100;
            if (lolRank < LOLRank.最强王者)
            {
                lolRank++;
            }
            success = true;
        }
    }

    public void WinRateIncrease(int value)
    {
        int before = WinRate;
        // Capped at 100 with no lower bound. The push reports the change made, so at 95, adding 10
        // reports +5.
        WinRate = Mathf.Min(WinRate + value, 100);
        PlayerPropertise.PushChange("胜率", WinRate - before);
    }

    public int Get篮球赛胜率
    {
        get
        {
            return 篮球赛胜率;
        }
    }

    public void 胜率提高(int value)
    {
        int before = 篮球赛胜率;
        篮球赛胜率 = Mathf.Min(篮球赛胜率 + value, 100);
        PlayerPropertise.PushChange("篮球赛胜率", 篮球赛胜率 - before);
    }

    /// <summary>
    /// 找一本书，读过的书越多越容易找到好书
    /// </summary>
    public BookLevel FindBooks()
    {
        int booksRead = 0;
        foreach (int count in BooksRead.Values)
        {
            booksRead += count;
        }
        // Range(0, 100) gives 0 to 99, and each book read adds one. With 15 books read, a roll of
        // 80 makes 95 and finds a 很好 book. From 90 books read on, every find is 很好.
        int luck = Random.Range(0, 100) + booksRead;
        if (luck >= 90)
        {
            return BookLevel.很好;
        }
        if (luck >= 60)
        {
            return BookLevel.好;
        }
        return BookLevel.一般;
    }

    public void ReadABook(BookType type)
    {
        // A type not yet read leaves count at 0, so its first read stores 1.
        BooksRead.TryGetValue(type, out int count);
        BooksRead[type] = count + 1;
    }

    public bool IsCommodityOwn(string commodityName)
    {
        return CommodityOwn.Contains(commodityName);
    }
}

public enum BookLevel
{
    一般,
    好,
    很好
}

public enum BookType
{
    科普读物,
    古籍经典,
    文学艺术
}

public enum LOLRank
{
    /// <summary>
    /// The ranks run from 1 in steps of one, which lets WinPiontGain move up with ++ and compare
    /// with &lt;.
    /// </summary>
    青铜 = 1,
    白银,
    黄金,
    铂金,
    钻石,
    超凡大师,
    最强王者
}
