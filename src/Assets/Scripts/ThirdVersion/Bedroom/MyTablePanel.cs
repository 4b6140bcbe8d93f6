/*
 * Chooses what the table panel shows. In SchoolYear.第四学年 it enables GraduationThesis and hides
 * Books, and in any other year it does the reverse. SetMyTablePanel runs each time GameManager
 * raises SchoolYearBegginEvent, which Start subscribes to.
 */
using UnityEngine;

public class MyTablePanel : MonoBehaviour {

    public GameObject GraduationThesis;
    public GameObject Books;

    private void OnEnable()
    {
        
    }


    void Start ()
    {
        GameManager.Instance.SchoolYearBegginEvent += SetMyTablePanel;
	}

    public void SetMyTablePanel()
    {
        if(GameManager.Instance.CurrentSchoolYear == SchoolYear.第四学年)
        {
            GraduationThesis.SetActive(true);
            Books.SetActive(false);
        }
        else
        {
            GraduationThesis.SetActive(false);
            Books.SetActive(true);
        }
    }
}
