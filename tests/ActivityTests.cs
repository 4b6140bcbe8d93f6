/*
 * Plays activities through the helpers of Play and checks the state they leave: health, money,
 * action points, counters and rank. Each test begins from 100 action points and 1000 money, as its
 * asserts assume. Most tests check that an activity limited in how often it can be done is refused
 * with a line of dialogue, takes nothing when refused, and becomes available again after a day
 * end. The numbers passed to Choose match the action point and money costs that the asserts trace.
 */
using Xunit;

public class ActivityTests : Play
{
    [Fact]
    public void LaundryIsDoneOnceADay()
    {
        Choose("洗衣服");
        // Washing raises health by one from the starting 80.
        Assert.Equal(81, Player.Instance.playerPropertise.Health);
        TalkToTheEnd();

        Choose("洗衣服");
        Assert.Equal(90, Timer.Instance.ActionPoint);
        Assert.Contains("UI/Dialogue/MyWord/Content: 今天已经洗过衣服了。", TalkToTheEnd());

        InteractiveManager.Instance.EndDay();
        Choose("洗衣服");
        // After EndDay, washing is allowed again and health rises once more, from 81 to 82.
        Assert.Equal(82, Player.Instance.playerPropertise.Health);
    }

    [Fact]
    public void FlatteryPaysOnTheThirdTimeAndIsRefusedOnTheFourth()
    {
        Choose("拍马屁", 5);
        TalkToTheEnd();
        Choose("拍马屁", 5);
        TalkToTheEnd();
        // Two flatteries have not paid yet. The third pays 150.
        Assert.Equal(1000, Player.Instance.money);

        Choose("拍马屁", 5);
        Assert.Equal(1150, Player.Instance.money);
        Assert.Contains("EventPanel(Clone)/Effect: 金钱+150", TalkToTheEnd());

        Choose("拍马屁", 5);
        Assert.Contains("没看到老子在。。。忙着吗！一边去！", TalkToTheEnd());
        // Three charged flatteries at 5 each leave 85, so the refused fourth took nothing.
        Assert.Equal(85, Timer.Instance.ActionPoint);
    }

    [Fact]
    public void TheSlackerTalksGamesThreeTimesADay()
    {
        for (int talk = 0; talk < 3; talk++)
        {
            Choose("讨论游戏", 5);
            Assert.DoesNotContain("今天咱们不是聊过很多了嘛", TalkToTheEnd());
        }
        Choose("讨论游戏", 5);
        Assert.Contains("今天咱们不是聊过很多了嘛，别烦我，我要睡觉。。。", TalkToTheEnd());
        // Three talks at 5 each leave 85, so the refused fourth took nothing.
        Assert.Equal(85, Timer.Instance.ActionPoint);

        // Ending the day through the bed panel resets the daily count of talks.
        Do("Bed OpenMyTable", "BedPanel EndTheDay");
        Choose("讨论游戏", 5);
        Assert.DoesNotContain("今天咱们不是聊过很多了嘛", TalkToTheEnd());
    }

    [Fact]
    public void TheSlackerAndTheTopStudentPayOnceForTenTalks()
    {
        // The counters are preset so that the next talks reach the tenth, which is the one that
        // pays.
        GlobalMemery.TalkWithXuezha = 9;
        Player.Instance.playerPropertise.Happiness = 50;
        Choose("劝说", 5);
        TalkToTheEnd();
        Choose("劝说", 5);
        Assert.Contains("学渣在你的劝说下，似乎终于懂得了学习才能改变命运。", TalkToTheEnd());
        Choose("劝说", 5);
        Assert.Contains("不用再劝我了，我知道要好好学习了。", TalkToTheEnd());
        Assert.Equal(75, Player.Instance.playerPropertise.Happiness);
        // 90 means two of the three persuasions were charged at 5, and the refused third took
        // nothing.
        Assert.Equal(90, Timer.Instance.ActionPoint);

        GlobalMemery.TalkWithXueba = 10;
        Choose("膜拜", 5);
        TalkToTheEnd();
        Choose("膜拜", 5);
        Assert.Contains("与其来膜拜我，还不如多找找自己喜欢的事情，去把它做到最好。", TalkToTheEnd());
        // The paying worship raises the daily wisdom gain, which PlayerPropertise.NewDay adds at
        // each day end.
        Assert.Equal(15, Player.Instance.playerPropertise.WisdomGainEveryday);
    }

    [Fact]
    public void TheLibraryLendsABookToReadInHand()
    {
        Choose("读手上的书");
        // Reading with no book in hand is refused without any cost.
        Assert.Equal(100, Timer.Instance.ActionPoint);
        Assert.Contains("现在手上什么书都没拿到呢", TalkToTheEnd());

        Choose("拿数学书");
        // The book is picked at random from three titles, so the test accepts any of them.
        Assert.Contains(GlobalMemery.CurrentSelectBook, new[] { "五年高考三年模拟", "几何原本", "自然哲学的数学原理" });
        TalkToTheEnd();
        Choose("读手上的书");
        // The progress line is Timer.ProgressText, shown while the long activity runs. The wisdom
        // gain comes when the activity ends.
        Assert.Contains("Managers/Timer/Progress: Reading", Screen);
        TalkToTheEnd();
        Assert.True(Player.Instance.playerPropertise.Wisdom > 0);
    }

    [Fact]
    public void TrainingClassesOpenInLaterSchoolYears()
    {
        Choose("理科培训班", 20, 300);
        Assert.Contains("请二年级以后再来吧", TalkToTheEnd());
        Assert.Equal(1000, Player.Instance.money);
        // The refusal in the first year takes neither money nor action points.
        Assert.Equal(100, Timer.Instance.ActionPoint);

        GameManager.Instance.CurrentSchoolYear = SchoolYear.第二学年;
        Choose("理科培训班", 20, 300);
        TalkToTheEnd();
        Assert.Equal(250, Player.Instance.playerPropertise.Wisdom);
        // In the second year the class costs 300 of the 1000.
        Assert.Equal(700, Player.Instance.money);
    }

    [Fact]
    public void AMuscleStrainKeepsThePlayerFromTheGymForThreeDays()
    {
        // The buff's value counts days, and three day ends remove it.
        GlobalMemery.HealthBuffDic.Add("肌肉拉伤", 3);
        for (int day = 0; day < 3; day++)
        {
            Choose("使用杠铃");
            Assert.Contains("肌肉拉伤，做不了这个了。", TalkToTheEnd());
            InteractiveManager.Instance.EndDay();
        }
        Assert.False(GlobalMemery.HealthBuffDicContainKey("肌肉拉伤"));
        Choose("使用杠铃");
        // With the strain gone, the exercise runs as a long activity and shows its progress text.
        Assert.Contains("Managers/Timer/Progress: 锻炼中", Screen);
    }

    [Fact]
    public void TheInternetCafeTournamentWantsDiamondAndACarryPromotes()
    {
        Choose("网吧赛");
        Assert.Contains("只接受钻石以上的选手报名", TalkToTheEnd());

        Choose("求带");
        TalkToTheEnd();
        Assert.Equal(LOLRank.青铜, InteractiveManager.Instance.lolRank);
        Choose("求带");
        Assert.Contains("大神带你晋级了，你很开心。", TalkToTheEnd());
        Assert.Equal(LOLRank.白银, InteractiveManager.Instance.lolRank);
        // The promotion keeps the points that went past 100, because WinPiontGain subtracts 100
        // rather than resetting to zero.
        Assert.Equal(80, InteractiveManager.Instance.RankPoint);
    }

    [Fact]
    public void TheTournamentPrizeGrowsWithTheRankAndTheGirlsFavour()
    {
        InteractiveManager.Instance.lolRank = LOLRank.钻石;
        CharacterManager.Instance.GetCharacter("网瘾少女").relationshipAndFavorite.FavoriteDegreeIncrease(60);
        Choose("网吧赛");
        Assert.Contains("你进入了网吧赛四强，得到了一些奖金。", TalkToTheEnd());
        // With 钻石 rank and 60 more favour from 网瘾少女, the prize takes money from 1000 to 1200.
        Assert.Equal(1200, Player.Instance.money);

        Choose("网吧赛");
        Assert.Contains("今天的网吧赛已经结束了", TalkToTheEnd());
        // A second entry on the same day is refused, and 90 action points are left.
        Assert.Equal(90, Timer.Instance.ActionPoint);
    }
}
