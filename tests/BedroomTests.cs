/*
 * Drives the bedroom through the Play helpers and direct calls on the managers, and checks the
 * screen lines. The bed ends the day, which refills action points and counts the day, and ten day
 * ends move to the next school year. The desk lists the semester's subjects and lets one be
 * arranged for study at day end. The computer opens course selection once a year and also opens
 * the apps. A last class builds the scene for PackageFor.ForKuaibao and checks that the game box
 * is left out.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BedroomTests : Play
{
    [Fact]
    public void TheBedShowsItsIconAndItsPanelAndEndsTheDay()
    {
        Do("enter Bed");
        Assert.Contains("Bedroom/Bed/TalkingIcon: [对话]", Screen);
        Do("Bed OpenMyTable");
        Assert.Contains("Bedroom/BedPanel/Title: 要睡觉了吗？", Screen);
        GlobalMemery.OneDayMemeryStr.Add("洗过衣服了");
        // A silent loss of 30, so that the day end's refill shows as +30 through Timer.NewDay.
        Timer.Instance.ActionPointGainAndNoDisplay(-30);

        Do("BedPanel EndTheDay");

        Assert.Contains("UI/Messages/MessageText(Clone): 行动力+30", Screen);
        Assert.DoesNotContain("BedPanel", Screen);
        // The day end clears the day's memory list through GlobalMemery.NewDay.
        Assert.Empty(GlobalMemery.OneDayMemeryStr);
        Assert.Equal(100, Timer.Instance.ActionPoint);
        Assert.Equal(1, GameManager.Instance.DayCount);
        Do("exit Bed");
        Assert.DoesNotContain("TalkingIcon", Screen);
        // Days 2 to 10 stay in the first year, and the tenth day end moves to the second.
        for (int day = 2; day <= 10; day++)
        {
            Assert.Equal(SchoolYear.第一学年, GameManager.Instance.CurrentSchoolYear);
            Do("Bed OpenMyTable", "BedPanel EndTheDay");
        }
        Assert.Equal(SchoolYear.第二学年, GameManager.Instance.CurrentSchoolYear);
    }

    [Fact]
    public void TheDeskShowsTheBooksUntilTheFourthYearBringsTheThesis()
    {
        Do("Table OpenMyTable");
        Assert.Contains("Bedroom/TablePanel/Books/Content/ArrangeSubject(Clone)/Name: 高等数学", Screen);
        Assert.DoesNotContain("毕业论文", Screen);
        for (int day = 1; day <= 40; day++)
        {
            InteractiveManager.Instance.EndDay();
            // The subjects are listed through the first 29 day ends and are gone from the 30th,
            // when the thesis replaces them.
            Assert.Equal(day < 30, Screen.Contains("高等数学"));
        }
        Assert.Equal(SchoolYear.第四学年, GameManager.Instance.CurrentSchoolYear);
        Assert.Contains("Bedroom/TablePanel/GraduationThesis/Title: 毕业论文", Screen);
    }

    [Fact]
    public void TheBooksArrangeAStudyThatTheDaysEndCarriesOut()
    {
        SubjectManager.Instance.SelectCourseThisSemester.Add(new Course("摄影"));
        Do("Table OpenMyTable");
        Assert.Contains("ArrangeSubject(Clone)/Name: 摄影", Screen);

        Do("press 高等数学");
        Assert.Contains("Bedroom/TablePanel/Books/Arranged: 高等数学", Screen);
        // Arranging a subject shows the mastery the study will bring, 0 to 20, before the day end
        // applies it.
        Assert.Contains("掌握度：0 → 20", Screen);
        Do("Bed OpenMyTable", "BedPanel EndTheDay");

        // Only the arranged subject gained. The study is applied by
        // currentArrangeSubjects.StudyArrangeSubjects inside EndDay, and the arrangement is
        // cleared afterwards.
        Assert.Equal(20, SubjectManager.Instance.SemesterSubjectList[0].GetMasteryLevel);
        Assert.Equal(0, SubjectManager.Instance.SemesterSubjectList[1].GetMasteryLevel);
        Assert.Contains("掌握度：20 → 20", Screen);
        Assert.DoesNotContain("Arranged", Screen);
    }

    [Fact]
    public void ASubjectLearntToTheEndIsNotArranged()
    {
        SubjectManager.Instance.SemesterSubjectList[0].MasteryLevel = 100;
        Do("Table OpenMyTable", "press 高等数学");
        // A subject at 100 mastery is refused with a message instead of being arranged.
        Assert.Contains("MessageText(Clone): 当前课程已经学完啦，去学习其它课程吧~ <#19C335>", Screen);
        Assert.DoesNotContain("Arranged", Screen);
    }

    [Fact]
    public void TheComputerOpensTheCourseSelectionOnceAYearAndItsApps()
    {
        Do("Computer OpenComputerPanel");
        Assert.Contains("Bedroom/ComputerPanel/Desktop/游戏盒Icon/Title: 游戏盒", Screen);
        Do("ComputerPanel OpenXuankeSystem");
        Assert.Contains("XuankeSystem/Title: 选课系统", Screen);
        // A second opening in the same year is refused with a message.
        Do("ComputerPanel OpenXuankeSystem");
        Assert.Contains("MessageText(Clone): 选课系统现在未开放 <#CF2D24>", Screen);
        Do("ComputerPanel OpenLOL", "ComputerPanel Open4399Panel");
        Assert.Contains("ExePanel/LOLlancher(Clone)/Title: 英雄联盟", Screen);
        Assert.Contains("游戏盒Panel/Title: 4399游戏盒", Screen);
        // SendMessage finds the method by its name, and the app window opens with zero scale.
        GameObject.Find("ComputerPanel").SendMessage("OpenZcode");
        Assert.Equal(Vector3.zero, GameObject.Find("Bedroom/ComputerPanel/Desktop/ExePanel/ZCodeEve(Clone)").transform.localScale);

        for (int day = 1; day <= 30; day++)
        {
            InteractiveManager.Instance.EndDay();
        }
        // After 30 day ends, the same button opens the thesis topic selection instead.
        Do("ComputerPanel OpenXuankeSystem");
        Assert.Contains("ExePanel/XuanLunWenPanel(Clone)/Title: 毕业论文选题", Screen);

        Do("ComputerPanel CloseComputer");
        Assert.DoesNotContain("ComputerPanel", Screen);
        // Closing removes the panel, so it can no longer be found.
        Assert.Null(GameObject.Find("ComputerPanel"));
    }

    [Fact]
    public void TheCourseListFitsItsEntriesAndTheCourseEntryMarksTheirType()
    {
        Do("Table OpenMyTable");
        RectTransform content = (RectTransform)GameObject.Find("Bedroom/TablePanel/Books/Content").transform;
        // Three entries of height 40, padding of 10 above and below, and a spacing of 5 between
        // each pair: 120 + 20 + 10 = 150.
        Assert.Equal(3 * 40 + 10 + 10 + 2 * 5, content.sizeDelta.y);
        content.parent.GetComponent<MyCourseTaskBar>().RemoveItem(content.GetChild(0));
        // The height is recomputed at once for two entries, giving 105, but the removed child
        // leaves the hierarchy only after Engine.Step.
        Assert.Equal(10 + 10 + 2 * 40 + 5, content.sizeDelta.y);
        Engine.Step();
        Assert.Equal(2, content.childCount);
        content.parent.GetComponent<MyCourseTaskBar>().ClearItem();
        Engine.Step();
        // With no entries, the same formula gives 10 + 10 - 5 = 15, one spacing less than the
        // padding.
        Assert.Equal(10 + 10 - 5, content.sizeDelta.y);
        Assert.Equal(0, content.childCount);


        // The entry is built by hand, with its Text and Button fields set directly.
        MySelectCourse entry = new GameObject("Course").AddComponent<MySelectCourse>();
        entry.CourseName = entry.gameObject.AddComponent<Text>();
        entry.CourseType = new GameObject("Type").AddComponent<Text>();
        entry.RemoveButton = new GameObject("Remove").AddComponent<Button>();

        entry.SetSubject(SubjectManager.Instance.SemesterSubjectList[0]);
        Assert.Equal("必", entry.CourseType.text);
        // A required subject is marked 必 and cannot be removed, so its button is hidden. A chosen
        // course is marked 选.
        Assert.False(entry.RemoveButton.gameObject.activeSelf);
        entry.SetCourse(new Course("摄影"));
        Assert.Equal("选", entry.CourseType.text);
        Assert.Equal("摄影", entry.CourseName.text);
    }
}

public class KuaibaoTests : Play
{
    public KuaibaoTests() : base(PackageFor.ForKuaibao)
    {
    }

    [Fact]
    public void TheGameBoxIsHiddenForKuaibao()
    {
        Do("Computer OpenComputerPanel");
        Assert.Contains("我的电脑", Screen);
        // The ForKuaibao build shows the computer but not the game box.
        Assert.DoesNotContain("游戏盒", Screen);
    }
}
