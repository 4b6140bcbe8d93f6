/*
 * Rebuilds the list of study entries every time the object is enabled. It creates one
 * ArrangeSubject for each semester subject and then one for each course selected this semester,
 * and adds them all to the MyCourseTaskBar on the same object. Clicking an entry queues it in
 * CurrentArrangeSubjects unless its mastery is already 100 or more, in which case a green message
 * is shown instead. RemoveSubjectStudy finds the entries for a subject and calls 减少一次本次学习预期进度 on
 * each.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyBooks : MonoBehaviour {

    public ArrangeSubject ArrangeSubjectPrefabs;

    public CurrentArrangeSubjects AraangeSubjects;

    private List<ArrangeSubject> ArrangeSubjectList = new List<ArrangeSubject>();

    private void OnEnable()
    {
        SetMyBook();
    }

    private void SetMyBook()
    {
        ArrangeSubjectList.Clear();
        // The old entries are destroyed through the task bar before new ones are added, so
        // re-enabling does not keep the old set.
        GetComponent<MyCourseTaskBar>().ClearItem();
        foreach (Subject item in SubjectManager.Instance.SemesterSubjectList)
        {
            ArrangeSubject temas = Instantiate(ArrangeSubjectPrefabs);
            temas.SetSubject(item);
            // The lambda captures temas, which is declared inside the loop body, so each button
            // passes its own entry.
            temas.ArrangeThisSubjectButton.onClick.AddListener(() => { ArrangeThisSubject(temas); });
            GetComponent<MyCourseTaskBar>().AddItem(temas.transform);
            ArrangeSubjectList.Add(temas);
        }
        Debug.Log("SubjectManager.Instance.SelectCourseThisSemester.Count" + SubjectManager.Instance.SelectCourseThisSemester.Count);
        foreach (Course item in SubjectManager.Instance.SelectCourseThisSemester)
        {
            ArrangeSubject temas = Instantiate(ArrangeSubjectPrefabs);
            temas.SetSubject(item);
            temas.ArrangeThisSubjectButton.onClick.AddListener(() => { ArrangeThisSubject(temas); });
            GetComponent<MyCourseTaskBar>().AddItem(temas.transform);
            ArrangeSubjectList.Add(temas);
        }


    }
    /// <summary>
    /// 当按下课程表里的按钮，处理被安排的事情。
    /// </summary>
    public void ArrangeThisSubject(ArrangeSubject arrangeSubject)
    {
        SoundManager.Instance.PlayComfirmSound();
        if (arrangeSubject.ThisSubject.GetMasteryLevel < 100)
        {
            AraangeSubjects.AddArrangeSubject(arrangeSubject);

        }
        else 
        {
            MessageManager.Instance.ShowMessageImmediate("当前课程已经学完啦，去学习其它课程吧~", MessageColor.Green);
        }
    }

    /// <summary>
    /// 当消掉一次学习课程的机会时，给CourseTable计数，用于停止显示当前课程。
    /// </summary>
    public void RemoveSubjectStudy(Subject subject)
    {
        SoundManager.Instance.PlayComfirmSound();
        foreach (var item in ArrangeSubjectList)
        {
            // Entries are matched by reference, and every matching entry is updated, not just the
            // first.
            if(item.ThisSubject == subject)
            {
                item.减少一次本次学习预期进度();
            }
        }
    }

}
