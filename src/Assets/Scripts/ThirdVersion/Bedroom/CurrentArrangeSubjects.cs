/*
 * Collects the subjects planned at the desk and applies them when the day ends. AddArrangeSubject
 * records the subject, raises the row's planned count and redraws ArrangeText.
 * StudyArrangeSubjects studies each entry, tells myBooks about it, then empties the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 在书桌安排的学习，一天结束时完成
/// </summary>
public class CurrentArrangeSubjects : MonoBehaviour
{
    /// <summary>
    /// 每次学习提高的掌握程度
    /// </summary>
    public const int MasteryGainEveryStudy = 20;

    public MyBooks myBooks;

    /// <summary>
    /// 显示安排了哪些学习
    /// </summary>
    public Text ArrangeText;

    private List<Subject> ArrangeSubjectList = new List<Subject>();

    public void AddArrangeSubject(ArrangeSubject arrangeSubject)
    {
        // Duplicates are kept, so a subject added twice is studied twice and listed twice, e.g.
        // "高等数学、高等数学".
        ArrangeSubjectList.Add(arrangeSubject.ThisSubject);
        arrangeSubject.增加一次本次学习预期进度();
        ShowArrangeSubjects();
    }

    /// <summary>
    /// 一天结束，完成安排的每一次学习
    /// </summary>
    public void StudyArrangeSubjects()
    {
        foreach (Subject subject in ArrangeSubjectList)
        {
            subject.Study(MasteryGainEveryStudy);
            myBooks.RemoveSubjectStudy(subject);
        }
        // After clearing, the text is redrawn as empty.
        ArrangeSubjectList.Clear();
        ShowArrangeSubjects();
    }

    private void ShowArrangeSubjects()
    {
        List<string> names = ArrangeSubjectList.ConvertAll(subject => subject.GetSubjectName);
        ArrangeText.text = string.Join("、", names);
    }
}
