/*
 * Plays one-shot sound effects at this object's position and saves the BGM and SFX volumes to
 * PlayerPrefs. SetAllSound either loads the saved volumes into the sliders, defaulting to 100, or
 * zeroes them, then writes the slider values back.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance { get; private set; }
    public AudioClip _jumpClip, _dashClip, _getHurtClip;
    public Slider bgmSlider, sfxSlider;

    void Awake()
    {
        Instance = this;
    }

    public void PlayJumpSFX()
    {
        AudioSource.PlayClipAtPoint(_jumpClip, transform.position, 0.5f);
    }

    public void PlayDashSFX()
    {
        AudioSource.PlayClipAtPoint(_dashClip, transform.position, 0.5f);
    }

    public void PlayGetHurtSFX()
    {
        // Played at volume 5.5, far louder than the 0.5 used for jump and dash.
        AudioSource.PlayClipAtPoint(_getHurtClip, transform.position, 5.5f);
    }

    public void SetBGMVolume(float volume)
    {
        PlayerPrefs.SetFloat("BGMusicVolume", volume);
        PlayerPrefs.Save();
    }

    public void SetSFXVolume(float volume)
    {
        PlayerPrefs.SetFloat("SFXVolume", volume);
        PlayerPrefs.Save();
    }

    public void SetAllSound(bool isOn)
    {
        if (isOn)
        {
            bgmSlider.value = PlayerPrefs.GetFloat("BGMusicVolume", 100);
            sfxSlider.value = PlayerPrefs.GetFloat("SFXVolume", 100);
        }
        else
        {
            bgmSlider.value = 0;
            sfxSlider.value = 0;
        }
        // After zeroing, this overwrites the saved volumes with 0, so a later restore reads 0
        // instead of the earlier levels.
        SetBGMVolume(bgmSlider.value);
        SetSFXVolume(sfxSlider.value);
    }
}
