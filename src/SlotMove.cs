/*
 * Animates a reel strip. LoopSlotCorutine scrolls this transform toward m_DstTF and jumps back to
 * m_OrgPos to fake an endless spin. DstCorutine then slides m_SrcTF to its stop and snaps it to
 * m_FinalDstTF, and BounceCorutine moves m_SrcTF from m_FinalDstTF to m_BounceTF. Start must run
 * first so that m_OrgPos is recorded.
 */
using System.Collections;
using SJUtil;
using UnityEngine;

public class SlotMove : MonoBehaviour
{
	public Transform m_DstTF;

	public Transform m_SrcTF;

	public Vector3 m_OrgPos;

	public Transform m_BounceTF;

	public Transform m_FinalDstTF;

	public float m_DstTime;

	/// <summary>
	/// Elapsed time shared by DstCorutine and BounceCorutine, each of which resets it to 0 when
	/// done, so the two must not run at the same time.
	/// </summary>
	public float m_UseTime;

	public float m_LoopTime = 3f;

	public float m_BounceTime = 0.5f;

	private void Start()
	{
		this.m_OrgPos = base.transform.position;
	}

	private void Update()
	{
	}

	public IEnumerator MoveSlot()
	{
		yield return this.LoopSlotCorutine(this.m_LoopTime);
		yield return this.DstCorutine();
	}

	public IEnumerator ReSlot()
	{
		yield return this.LoopSlotCorutine(2f);
		yield return this.DstCorutine();
	}

	private IEnumerator DstCorutine()
	{
		Vector3 dpos = this.m_OrgPos - this.m_DstTF.position;
		while (this.m_UseTime < this.m_DstTime)
		{
			this.m_UseTime = SJUtil.SJUtil.MoveValue_float(this.m_UseTime, this.m_DstTime, Time.deltaTime);
			this.m_SrcTF.position = this.m_OrgPos - dpos * (this.m_UseTime / this.m_DstTime);
			yield return null;
		}
		this.m_UseTime = 0f;
		this.m_SrcTF.position = this.m_FinalDstTF.position;
		SoundMgr.Instance.PlaySlotEndSound();
	}

	public IEnumerator BounceCorutine()
	{
		Vector3 dpos = this.m_FinalDstTF.position - this.m_BounceTF.position;
		while (this.m_UseTime < this.m_BounceTime)
		{
			this.m_UseTime = SJUtil.SJUtil.MoveValue_float(this.m_UseTime, this.m_BounceTime, Time.deltaTime);
			this.m_SrcTF.position = this.m_FinalDstTF.position - dpos * (this.m_UseTime / this.m_BounceTime);
			yield return null;
		}
		this.m_UseTime = 0f;
	}

	private IEnumerator LoopSlotCorutine(float time)
	{
		float remainTime = time;
		while (remainTime > 0f)
		{
			remainTime -= Time.deltaTime;
			// per depends on the total time, not the remaining time, so the speed stays fixed for
			// a whole call: time 3 gives about 7765 units per second and time 2 about 10837.
			float per = (Mathf.Sin(time) + 1f) * 0.5f;
			float useSpeed = 8000f * (per + 0.4f);
			base.transform.position = Vector3.MoveTowards(base.transform.position, this.m_DstTF.position, Time.deltaTime * useSpeed);
			float gap = base.transform.position.y - this.m_DstTF.position.y;
			if (gap <= 0.1f)
			{
				base.transform.position = this.m_OrgPos;
			}
			yield return null;
		}
		base.transform.position = this.m_OrgPos;
	}
}
