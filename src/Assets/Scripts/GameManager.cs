/*
 * Tracks the school year and the day count. Start opens the first year, and CountDay advances the
 * day and opens the next year on every DaysOfSchoolYear-th day, up to the fourth year. Each
 * opening sets MyComputerPanel's course-selection flag and raises SchoolYearBegginEvent, so
 * subscribers added after Start miss the first year.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏的学年和日子
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public PackageFor packageFor;

    public SchoolYear CurrentSchoolYear = SchoolYear.第一学年;

    /// <summary>
    /// 新学年开始时
    /// </summary>
    public event Action SchoolYearBegginEvent;

    /// <summary>
    /// 多少天一个学年
    /// </summary>
    [SerializeField]
    private int DaysOfSchoolYear = 10;

    public int DayCount;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    void Start()
    {
        SchoolYearBeggin(SchoolYear.第一学年);
    }

    private void SchoolYearBeggin(SchoolYear schoolYear)
    {
        CurrentSchoolYear = schoolYear;
        MyComputerPanel.IsSelectCourSystemActive = true;
        if (SchoolYearBegginEvent != null)
        {
            SchoolYearBegginEvent();
        }
    }

    /// <summary>
    /// 过了一天，每DaysOfSchoolYear天开始新的学年
    /// </summary>
    public void CountDay()
    {
        DayCount++;
        // With 10 days a year, day 10 opens the second year, day 20 the third and day 30 the
        // fourth, while day 40 changes nothing.
        if (DayCount % DaysOfSchoolYear == 0 && CurrentSchoolYear < SchoolYear.第四学年)
        {
            // The enum starts at 1 and is consecutive, so adding 1 gives the next year.
            SchoolYearBeggin(CurrentSchoolYear + 1);
        }
    }
}

public enum SchoolYear
{
    第一学年 = 1,
    第二学年,
    第三学年,
    第四学年
}

public enum PackageFor
{
    ForKuaibao,
    ForCyrerio
}
