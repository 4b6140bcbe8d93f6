/*
 * One row of the study plan. SetSubject binds a Subject and must be called first, because
 * ShowProgress reads it. The two counter methods change how many study sessions are planned and
 * redraw the line.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 课程表里的一门课：名字、掌握程度，以及安排学习后预期的掌握程度
/// </summary>
public class ArrangeSubject : MonoBehaviour
{
    public Subject ThisSubject;
    public Button ArrangeThisSubjectButton;
    public Text SubjectName;
    public Text Progress;

    /// <summary>
    /// 这门课安排了几次学习
    /// </summary>
    private int ArrangeTimes;

    public void SetSubject(Subject subject)
    {
        ThisSubject = subject;
        SubjectName.text = subject.GetSubjectName;
        ShowProgress();
    }

    public void 增加一次本次学习预期进度()
    {
        ArrangeTimes++;
        ShowProgress();
    }

    public void 减少一次本次学习预期进度()
    {
        ArrangeTimes--;
        ShowProgress();
    }

    private void ShowProgress()
    {
        // Each planned session adds MasteryGainEveryStudy (20), capped at 100. Mastery 50 with 2
        // sessions shows "掌握度：50 → 90", and with 3 sessions shows 100.
        int expected = Mathf.Min(ThisSubject.GetMasteryLevel + ArrangeTimes * CurrentArrangeSubjects.MasteryGainEveryStudy, 100);
        Progress.text = "掌握度：" + ThisSubject.GetMasteryLevel + " → " + expected;
    }
}
