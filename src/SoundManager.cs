/*
 * All callers reach it through the static _instance. Each effect method hands its clip to
 * playSound, which reads the saved sound status on every call, so turning effects off or on takes
 * hold with the next sound. changeTrack does the same check for music when a track is set.
 */
using UnityEngine;

/// <summary>
/// Plays the music and the sound effects of the scene. Music plays while the saved musicStatus
/// is on and effects while soundStatus is on; both are on until the player turns them off.
/// </summary>
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Awake assigns it with no check for another instance, so the SoundManager that woke most
    /// recently is the one every caller reaches.
    /// </summary>
    public static SoundManager _instance;

    [Header("Sources")]
    public AudioSource musicSource;
    public AudioSource effectsSource;

    [Header("Clips")]
    public AudioClip levelSelectionMusic;
    public AudioClip buttonClip;
    public AudioClip popDownClip;
    public AudioClip powerUpActiveClip;
    public AudioClip upgradeItemClip;
    public AudioClip coinsSubtractClip;
    public AudioClip itemThrowClip;
    public AudioClip orderServeClip;
    public AudioClip itemRecieveClip;

    void Awake()
    {
        _instance = this;
    }

    public void changeTrack(AudioClip track)
    {
        // The clip is assigned even while music is off, so musicSource always holds the scene's
        // current track.
        musicSource.clip = track;
        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            musicSource.Play();
        }
    }

    void playSound(AudioClip clip, float volume)
    {
        // An unsaved key counts as 1, so effects play until the player turns them off.
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            // PlayOneShot lets several effects overlap on the one source without cutting each
            // other off.
            effectsSource.PlayOneShot(clip, volume);
        }
    }

    public void buttonSound(float volume)
    {
        playSound(buttonClip, volume);
    }

    public void popDownSound(float volume)
    {
        playSound(popDownClip, volume);
    }

    public void powerUpActiveSound(float volume)
    {
        playSound(powerUpActiveClip, volume);
    }

    public void upgradeItemSound(float volume)
    {
        playSound(upgradeItemClip, volume);
    }

    /// <summary>
    /// The remaining effects always play at volume 1, unlike the four above, which take their
    /// volume from the caller.
    /// </summary>
    public void coinsSubtractSound()
    {
        playSound(coinsSubtractClip, 1);
    }

    public void itemThrowSound()
    {
        playSound(itemThrowClip, 1);
    }

    public void orderServeSound()
    {
        playSound(orderServeClip, 1);
    }

    public void itemRecieveSound()
    {
        playSound(itemRecieveClip, 1);
    }
}
