/*
 * Plays race sounds through the GameObject's AudioSource via the audio property. Checkpoint and
 * start-counter clips play as one-shots, while the end counter becomes the source's looping clip
 * until stopped.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SoundController : MonoBehaviour
{
    public AudioClip checkpointSound;
    public AudioClip endcounter;
    public AudioClip startCounterNormal;
    public AudioClip startCounterHigh;

    public new void PlayCheckpointSound()
    {
        base.audio.PlayOneShot(checkpointSound);
    }

    public new void PlayEndCounterLoop()
    {
        // Assigning the clip and setting loop before Play makes the end counter repeat until
        // StopAllSounds or another Play call.
        base.audio.clip = endcounter;
        base.audio.loop = true;
        base.audio.Play();
    }

    public new void StopAllSounds()
    {
        base.audio.Stop();
    }

    public new void PlayStartCounterNormal()
    {
        base.audio.PlayOneShot(startCounterNormal);
    }

    public new void PlayStartCounterHigh()
    {
        base.audio.PlayOneShot(startCounterHigh);
    }
}
