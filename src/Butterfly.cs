/*
 * Moves the object in straight passes from its start position toward a destination transform,
 * snapping back after each pass. Its animators and the SoundMgr butterfly sound stay on only while
 * the coroutine runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SJUtil;

public class Butterfly : MonoBehaviour {

    public Transform m_DstTf = null;
    public Vector3 m_Orgpos = Vector3.zero;
    public Animator[] m_Ani = null;            //0.왼쪽, 1.오른쪽
    
    public float m_MoveTIme = 10.0f;
    // Use this for initialization
    void Start () {
        // Captured once at Start, overwriting any inspector value; every pass begins from this
        // point.
        m_Orgpos = transform.position;
    }
    public IEnumerator MoveButterfly(int repeatCnt)
    {
        for(int i=0; i< m_Ani.Length; ++i)
        {
            m_Ani[i].enabled = true;
        }
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayButterflySound(true);

        while (repeatCnt>0)
        {
            --repeatCnt;
            float useTime = 0f;
            Vector3 gap = m_Orgpos - m_DstTf.transform.position;
            while (useTime < m_MoveTIme)
            {
                useTime += Time.deltaTime;
                // Clamping makes per reach exactly 1 on the last frame, so the object lands on the
                // destination before the loop exits; with a 10 s move, per is 0.5 after 5 s.
                if (useTime > m_MoveTIme)
                {
                    useTime = m_MoveTIme;
                }
                float per = useTime / m_MoveTIme;
                transform.position = m_Orgpos -(gap * per);
                yield return null;
            }
            // If repeatCnt is zero or less, no pass runs and the animators and sound are switched
            // on and straight back off.
            transform.position = m_Orgpos;
        }
        SJUtilObjectSingletone<SoundMgr>.Instance.PlayButterflySound(false);
        for (int i = 0; i < m_Ani.Length; ++i)
        {
            m_Ani[i].enabled = false;
        }
    }
}
