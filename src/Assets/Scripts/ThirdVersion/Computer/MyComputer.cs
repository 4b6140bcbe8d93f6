/*
 * Plays a click sound and activates MyComputerPanel when OpenComputerPanel is called.
 */
using UnityEngine;

public class MyComputer : MonoBehaviour
{
    public GameObject MyComputerPanel;

    public void OpenComputerPanel()
    {
        SoundManager.Instance.PlayGameClickSound();
        MyComputerPanel.gameObject.SetActive(true);
    }

}
