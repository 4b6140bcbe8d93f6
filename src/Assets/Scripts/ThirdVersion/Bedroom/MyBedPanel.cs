/*
 * Scales the bed panel in each time it is enabled. Close scales it out and then deactivates it, so
 * the next activation plays the scale-in again. EndTheDay closes the panel through
 * InteractiveManager before ending the day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyBedPanel : MonoBehaviour
{

    public UIAnimation animator;


    private void OnEnable()
    {
        StartCoroutine(animator.ScaleIn(0.2f));
    }

    public void Close()
    {
        StartCoroutine(DoClose());
    }


    private IEnumerator DoClose()
    {
        yield return StartCoroutine(animator.ScaleOut(0.2f));
        gameObject.SetActive(false);
    }

    public void EndTheDay()
    {
        InteractiveManager.Instance.CloseMyBedPanel();
        InteractiveManager.Instance.EndDay();
    }



}
