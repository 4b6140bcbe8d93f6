/*
 * Marks the table as usable while a 2D collider touches its trigger: entering shows TalkingIcon
 * and sets IsActive, and leaving hides the icon and clears the flag. IsActive starts false in
 * Start and can be read through GetIsActive. OpenMyTable asks InteractiveManager to open the table
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class MyTable : MonoBehaviour
{
    public GameObject TalkingIcon;
    public GameObject MyTablePanel;
    protected bool IsActive;
    public bool GetIsActive
    {
        get
        {
            return IsActive;
        }
    }
    void Start()
    {
        IsActive = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        LabelActive(true);
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        LabelActive(false);
    }

    protected void LabelActive(bool trueOrFalse)
    {
        if (trueOrFalse)
        {
            TalkingIcon.gameObject.SetActive(true);
            IsActive = true;
        }
        else
        {
            TalkingIcon.gameObject.SetActive(false);
            IsActive = false;
        }
    }


    public void OpenMyTable()
    {
        InteractiveManager.Instance.OpenMyTablePanel();
    }


}
