/*
 * Plays the AudioSource on the active object named clip.
 */
using UnityEngine;

public static class SoundControl
{
    public static void PlaySound(string clip)
    {
      GameObject.Find(clip).GetComponent<AudioSource>().Play();
    }
}
