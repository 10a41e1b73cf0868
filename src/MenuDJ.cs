/*
 * Plays the clips in musicTracks one after another on the attached AudioSource, wrapping back to
 * the first, until StopPlaying ends it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class MenuDJ : MonoBehaviour
{
    public AudioClip[] musicTracks;
    public int currentTrack;
    public virtual void Start()
    {
        // Starts clip 0 without touching currentTrack, so currentTrack needs to be 0 for the next
        // step to pick clip 1.
        audio.clip = musicTracks[0];
        audio.Play();
    }
    public virtual void Update()
    {
        if(!(audio.isPlaying))
        {
            // With three tracks the order runs 0, 1, 2, 0.
            if(currentTrack == musicTracks.Length - 1)
            {
                audio.clip = musicTracks[0];
                currentTrack = 0;
                audio.Play();
            }
            else
            {
                currentTrack++;
                audio.clip = musicTracks[currentTrack];
                audio.Play();
            }
            print("playing next menu track :S");
        }
    }
    public virtual void StopPlaying()
    {
        audio.Stop();
        // Disabling stops Update, which would otherwise start the next track on the following
        // frame.
        enabled = false;
    }
}
