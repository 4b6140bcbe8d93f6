/*
 * Shows a subject's or course's name with a one-character type mark: "必" for SubjectType.必修课 and
 * "选" for SubjectType.选修课. Any other type leaves the mark text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySelectCourse : MonoBehaviour
{
    public Course course;
    public Text CourseName;
    public Text CourseType;
    public Button RemoveButton;

    public void SetSubject(Subject subject)
    {
        CourseName.text = subject.GetSubjectName;
        switch (subject.GetSubjectType)
        {
            case SubjectType.必修课:
                CourseType.text = "必";
                break;

            case SubjectType.选修课:
                CourseType.text = "选";
                break;
        }
        // SetSubject hides the remove button and stores nothing. SetCourse keeps the course and
        // leaves the button as it was.
        RemoveButton.gameObject.SetActive(false);
    }


    public void SetCourse(Course course)
    {
        this.course = course;
        CourseName.text = course.GetSubjectName;
        switch (course.GetSubjectType)
        {
            case SubjectType.必修课:
                CourseType.text = "必";
                break;

            case SubjectType.选修课:
                CourseType.text = "选";
                break;
        }
    }
}
