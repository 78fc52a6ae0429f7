/*
 * Plays timed show events. Each event coroutine except Thunder first marks the Logic singleton as
 * in an event, then fires an Animator trigger and starts the matching SoundMgr sound. It waits a
 * fixed number of seconds, stops the sound and fires the End trigger. Callers must run these as
 * coroutines, and each finishes only after its full wait, so the event lengths are set by the
 * delays here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SJUtil;

public class ExampleEvent : MonoBehaviour {

    public Animator m_Ani;

    // Use this for initialization
    void Start () {
		
	}

    public IEnumerator DoubleDragon()
    {
        // Waiting on SetEventStatus first means the flag is set before any animation or sound
        // starts.
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);

        // Four Thunder runs in sequence take at least 12 seconds before the DoubleDragon trigger
        // fires, and each one ends with its own End trigger.
        yield return Thunder();
        yield return Thunder();
        yield return Thunder();
        yield return Thunder();
        m_Ani.SetTrigger("DoubleDragon");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayDoubleDragonSound(true);
        yield return new WaitForSeconds(72.009f);
        // The fade is awaited first, so the sound is stopped only after FadeOutSound's returned
        // value finishes.
        yield return SJUtilObjectSingletone<SoundMgr>.Instance.FadeOutSound();
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayDoubleDragonSound(false);
        m_Ani.SetTrigger("End");
    }
    public IEnumerator BarEvent()
    {
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);
        m_Ani.SetTrigger("Bar");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayBarSound(true);
        yield return new WaitForSeconds(36f);               //36초
        yield return SJUtilObjectSingletone<SoundMgr>.Instance.FadeOutSound();
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayBarSound(false);
        m_Ani.SetTrigger("End");
    }

    public IEnumerator BlueDragon()
    {
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);
        m_Ani.SetTrigger("BlueDragon");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayBlueDragonSound(true);
        yield return new WaitForSeconds(12.06f);               //12.06초
        yield return SJUtilObjectSingletone<SoundMgr>.Instance.FadeOutSound();
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayBlueDragonSound(false);
        m_Ani.SetTrigger("End");
    }

    public IEnumerator Fire()
    {
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);
        m_Ani.SetTrigger("Fire");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayFireSound(true);
        yield return new WaitForSeconds(59f);               //59초
        yield return SJUtilObjectSingletone<SoundMgr>.Instance.FadeOutSound();
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayFireSound(false);
        m_Ani.SetTrigger("End");
    }

    public IEnumerator Ship()
    {
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);
        m_Ani.SetTrigger("Ship");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayShipSound(true);
        // Unlike the longer events, Ship stops its sound right after the wait, with no fade.
        yield return new WaitForSeconds(7.09f);               //7.09초
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayShipSound(false);
        m_Ani.SetTrigger("End");
    }

    /// <summary>
    /// Thunder does not set the Logic event status, so called on its own it plays without marking
    /// an event; DoubleDragon sets the flag before calling it.
    /// </summary>
    public IEnumerator Thunder()
    {
        m_Ani.SetTrigger("Thunder");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayThunderSound(true);
        yield return new WaitForSeconds(3f);
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayThunderSound(false);
        m_Ani.SetTrigger("End");
    }

    public IEnumerator Joker()
    {
        yield return SJUtilObjectSingletone<Logic>.Instance.SetEventStatus(true);
        m_Ani.SetTrigger("Joker");
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayJokerSound(true);
        yield return new WaitForSeconds(39.135f);               //39.135초
        yield return SJUtilObjectSingletone<SoundMgr>.Instance.FadeOutSound();
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayJokerSound(false);
        m_Ani.SetTrigger("End");
    }

}
