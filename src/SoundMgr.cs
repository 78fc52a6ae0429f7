/*
 * Gives the game one place to play its sound effects, each from its own AudioSource field. Methods
 * that take a bool switch an effect on or off, while the parameterless ones fire short cues with
 * PlayOneShot and the source's own clip. Every method checks its source for null first, so an
 * unassigned source makes the call do nothing. FadeOutSound is a coroutine that changes the global
 * listener volume rather than any single source.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundMgr : SJUtil.SJUtilObjectSingletone<SoundMgr>
{
    public AudioSource m_SlotEndSound;
    public AudioSource m_SlotLoopSound;
    public AudioSource m_DoubleDragonSound;
    public AudioSource m_BlueDragonSound;
    public AudioSource m_FireSound;
    public AudioSource m_ShipSound;
    public AudioSource m_ThunderSound;
    public AudioSource m_JokerSound;
    public AudioSource m_ButterflySound;
    public AudioSource m_DangchumSound;
    public AudioSource m_ScoreSound;
    public AudioSource m_BarSound;
    public AudioSource m_FailSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Must be run with StartCoroutine. It lowers AudioListener.volume, which scales all audio,
    /// linearly over fadeTime seconds with one step per frame. Example: after 0.25 s, per is 0.75,
    /// so the volume is 0.75. The last line restores full volume, so callers must stop the sources
    /// themselves if they want silence afterward.
    /// </summary>
    public IEnumerator FadeOutSound()
    {
        // A fade begun while the volume is already lowered jumps to full first.
        AudioListener.volume = 1;
        float fadeTime = 1f;
        float useTime = 0f;
        while (useTime < fadeTime)
        {
            useTime += Time.deltaTime;
            float per = 1f - (useTime / fadeTime);
            AudioListener.volume = 1f * per;
            yield return null;
        }
        AudioListener.volume = 1;
    }
    public void PlaySlotEndSound()
    {
        if (m_SlotEndSound != null)
        {
            // PlayOneShot plays alongside whatever the source is already playing, so repeated
            // calls overlap instead of restarting.
            m_SlotEndSound.PlayOneShot(m_SlotEndSound.clip);
        }
    }
    /// <summary>
    /// Unlike the dragon-to-butterfly toggles, this one and ScoreSound stop without first setting
    /// time to 0.
    /// </summary>
    public void PlayLoopSound(bool isOn)
    {

        if (m_SlotLoopSound != null)
        {
            if (isOn)
            {
                m_SlotLoopSound.Play();
              
            }
            else
            {
                m_SlotLoopSound.Stop();
            }
        }
    }
    public void ScoreSound(bool isOn)
    {

        if (m_ScoreSound != null)
        {
            if (isOn)
            {
                m_ScoreSound.Play();
                
            }
            else
            {
                m_ScoreSound.Stop();
            }
        }
    }
    public void PlayDoubleDragonSound(bool isOn)
    {

        if (m_DoubleDragonSound != null)
        {
            if (isOn)
            {
                m_DoubleDragonSound.Play();
              
            }
            else
            {
                // The playback position is set to 0 before Stop. Every toggle from here through
                // PlayButterflySound follows this two-step stop.
                m_DoubleDragonSound.time = 0;
                m_DoubleDragonSound.Stop();
            }
        }
    }
    public void PlayBarSound(bool isOn)
    {

        if (m_BarSound != null)
        {
            if (isOn)
            {
                m_BarSound.Play();

            }
            else
            {
                m_BarSound.time = 0;
                m_BarSound.Stop();
            }
        }
    }
    public void PlayBlueDragonSound(bool isOn)
    {

        if (m_BlueDragonSound != null)
        {
            if (isOn)
            {
                m_BlueDragonSound.Play();
               
            }
            else
            {
                m_BlueDragonSound.time = 0;
                m_BlueDragonSound.Stop();
            }
        }
    }

    public void PlayFireSound(bool isOn)
    {

        if (m_FireSound != null)
        {
            if (isOn)
            {
                m_FireSound.Play();
               
            }
            else
            {
                m_FireSound.time = 0;
                m_FireSound.Stop();
            }
        }
    }
    public void PlayShipSound(bool isOn)
    {

        if (m_ShipSound != null)
        {
            if (isOn)
            {
                m_ShipSound.Play();
                
            }
            else
            {
                m_ShipSound.time = 0;
                m_ShipSound.Stop();
            }
        }
    }
    public void PlayThunderSound(bool isOn)
    {

        if (m_ThunderSound != null)
        {
            if (isOn)
            {
                m_ThunderSound.Play();
              
            }
            else
            {
                m_ThunderSound.time = 0;
                m_ThunderSound.Stop();
            }
        }
    }
    public void PlayJokerSound(bool isOn)
    {

        if (m_JokerSound != null)
        {
            if (isOn)
            {
                m_JokerSound.Play();
                
            }
            else
            {
                m_JokerSound.time = 0;
                m_JokerSound.Stop();
            }
        }
    }
    public void PlayButterflySound(bool isOn)
    {

        if (m_ButterflySound != null)
        {
            if (isOn)
            {
                m_ButterflySound.Play();
               
            }
            else
            {
                m_ButterflySound.time = 0;
                m_ButterflySound.Stop();
            }
        }
    }
    /// <summary>
    /// A one-shot cue like PlaySlotEndSound, so calls made close together stack.
    /// </summary>
    public void PlayDangchumsound()
    {
        if (m_DangchumSound != null)
        {
            m_DangchumSound.PlayOneShot(m_DangchumSound.clip);
        }
    }
    /// <summary>
    /// Same one-shot pattern for the fail cue.
    /// </summary>
    public void PlayFailSound()
    {
        if (m_FailSound != null)
        {
            m_FailSound.PlayOneShot(m_FailSound.clip);
        }
    }
}
