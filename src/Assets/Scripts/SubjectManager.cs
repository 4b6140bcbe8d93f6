/*
 * Holds this term's subjects: Awake lists three required ones, and SelectCourseThisSemester holds
 * the electives. A Subject stores a name, a type and a mastery level that starts at 0, and Study
 * raises that level up to a cap of 100. A Course is a Subject whose type is always elective.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 这学期的课程：必修课和选了的选修课
/// </summary>
public class SubjectManager : MonoBehaviour
{
    public static SubjectManager Instance;

    public List<Subject> SemesterSubjectList = new List<Subject>();

    public List<Course> SelectCourseThisSemester = new List<Course>();

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        // The three required subjects are added each time this component wakes.
        SemesterSubjectList.Add(new Subject("高等数学", SubjectType.必修课));
        SemesterSubjectList.Add(new Subject("大学英语", SubjectType.必修课));
        SemesterSubjectList.Add(new Subject("线性代数", SubjectType.必修课));
    }
}

/// <summary>
/// 一门课，以及它的掌握程度（0到100）
/// </summary>
[Serializable]
public class Subject
{
    public string SubjectName;
    public SubjectType subjectType;
    public int MasteryLevel;

    public Subject(string name, SubjectType type)
    {
        SubjectName = name;
        subjectType = type;
    }

    public string GetSubjectName
    {
        get
        {
            return SubjectName;
        }
    }

    public SubjectType GetSubjectType
    {
        get
        {
            return subjectType;
        }
    }

    public int GetMasteryLevel
    {
        get
        {
            return MasteryLevel;
        }
    }

    /// <summary>
    /// 学习一次，提高掌握程度，最多100
    /// </summary>
    public void Study(int masteryGain)
    {
        // The cap turns 90 plus 20 into 100; a negative gain is not floored.
        MasteryLevel = Mathf.Min(MasteryLevel + masteryGain, 100);
    }
}

/// <summary>
/// 选修课
/// </summary>
[Serializable]
public class Course : Subject
{
    public Course(string name) : base(name, SubjectType.选修课)
    {
    }
}

public enum SubjectType
{
    必修课,
    选修课
}
