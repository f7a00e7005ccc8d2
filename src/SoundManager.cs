/*
 * Plays the click and go clips as one-shots on one assigned audio source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip btnClick;
    public AudioClip btnGO;

    public void btnClickSound()
    {
        audioSource.PlayOneShot(btnClick);
    }

    public void btnGOSound()
    {
        audioSource.PlayOneShot(btnGO);
    }
}
