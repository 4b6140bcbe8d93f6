/*
 * Runs the in-game computer desktop. On enable it shows or hides youxiheziIcon according to
 * GameManager's packageFor and scales the background in, and CloseComputer scales the background
 * out before deactivating. Each desktop button plays a click sound and either instantiates its
 * program prefab under ExePanel or scales a panel in. Course selection is gated by the static
 * IsSelectCourSystemActive flag, which SelectCourseSystemSetActive turns on and a successful open
 * turns off again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MyComputerPanel : MonoBehaviour
{
    public UIAnimation ComputerBg;
    public UIAnimation XuankeSystem;
    /// <summary>
    /// Because the flag is static, it is shared by all instances and keeps its value while the
    /// panel is disabled and enabled again.
    /// </summary>
    public static bool IsSelectCourSystemActive = false;
    public Transform ExePanel;
    public GameObject LOLlancher;
    public GameObject EmailBox;
    public GameObject TaobaoPanel;
    public GameObject LibrarySystem;
    public GameObject XuanLunWenPanel;
    public GameObject youxiheziIcon;
    public GameObject ZCodeEve;
    public UIAnimation 游戏盒Panel;
    private void OnEnable()
    {
        OpenComputer();
    }

    private void OpenComputer()
    {
        if (GameManager.Instance.packageFor == PackageFor.ForKuaibao)
        {
            youxiheziIcon.gameObject.SetActive(false);
        }
        else
        {
            youxiheziIcon.gameObject.SetActive(true);
        }
        StartCoroutine(ComputerBg.ScaleIn(0.2f));

    }

    public void OpenXuankeSystem()
    {
        SoundManager.Instance.PlayGameClickSound();
        if(IsSelectCourSystemActive)
        {
            if (GameManager.Instance.CurrentSchoolYear != SchoolYear.第四学年)
            {
                StartCoroutine(XuankeSystem.ScaleIn(0.2f));
            }
            else
            {
                Instantiate(XuanLunWenPanel, ExePanel);
            }
            // The flag is cleared after either branch, so each SelectCourseSystemSetActive call
            // allows one open. A second click shows the red "not open" message.
            SelectCourseSystemSetFalse();
        }
        else
        {
            MessageManager.Instance.ShowMessageImmediate("选课系统现在未开放" , MessageColor.Red);
        }
    }

    public void Open4399Panel()
    {
        SoundManager.Instance.PlayGameClickSound();
        StartCoroutine(游戏盒Panel.ScaleIn(0.2f));
    }

    public void Close4399Panel()
    {
        SoundManager.Instance.PlayGameClickSound();
        StartCoroutine(游戏盒Panel.ScaleOut(0.2f));
    }
    public void Open4399url()
    {
        Application.OpenURL("http://www.4399.cn/");
    }

    public void CloseComputer()
    {
        SoundManager.Instance.PlayGameClickSound();
        StartCoroutine(DoCloseComputer());

    }

    private IEnumerator DoCloseComputer()
    {
        yield return StartCoroutine(ComputerBg.ScaleOut(0.2f));
        gameObject.SetActive(false);
    }

    public void SelectCourseSystemSetActive()
    {
        IsSelectCourSystemActive = true;
    }
    public void SelectCourseSystemSetFalse()
    {
        IsSelectCourSystemActive = false;
    }



    public void OpenLOL()
    {
        SoundManager.Instance.PlayGameClickSound();
        // Each click creates a new instance under ExePanel; nothing here tracks or removes earlier
        // ones.
        Instantiate(LOLlancher, ExePanel);
    }

    public void OpenMailBox()
    {
        SoundManager.Instance.PlayGameClickSound();
        Instantiate(EmailBox, ExePanel);
    }

    public void OpenTaobao()
    {
        SoundManager.Instance.PlayGameClickSound();
        Instantiate(TaobaoPanel, ExePanel);
    }

    public void OpenZcode()
    {
        SoundManager.Instance.PlayGameClickSound();
        GameObject zcode = Instantiate(ZCodeEve, ExePanel);
        // Only this program gets a scale-in; the other instantiated programs appear at once.
        StartCoroutine(zcode.GetComponent<UIAnimation>().ScaleIn(0.2f));
    }

    public void OpenLibrarySystem()
    {
        SoundManager.Instance.PlayGameClickSound();
        Instantiate(LibrarySystem, ExePanel);
    }


}
