/*
 * Plays interface sounds through one shared AudioSource; each PlayOneShot plays its clip on top of
 * whatever that source is already playing, without stopping it.
 */
using UnityEngine;

/// <summary>
/// 播放界面的音效
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource audioSource;
    public AudioClip ComfirmSound;
    public AudioClip GameClickSound;
    public AudioClip TapSound;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void PlayComfirmSound()
    {
        audioSource.PlayOneShot(ComfirmSound);
    }

    public void PlayGameClickSound()
    {
        audioSource.PlayOneShot(GameClickSound);
    }

    public void PlayTapSound()
    {
        audioSource.PlayOneShot(TapSound);
    }
}
