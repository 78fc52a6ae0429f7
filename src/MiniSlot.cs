/*
 * Runs a three-reel mini slot: SetMiniSlotInfo picks the symbol each reel lands on, Slot spins the
 * reels, and GetMiniSlotScore prices the chosen type. Start records the resting position that
 * MoveSlotPos slides away from and ReturnPos restores.
 */
using System;
using System.Collections;
using SJUtil;
using UnityEngine;

public class MiniSlot : MonoBehaviour
{
	public Slot[] m_Slots;

	public Vector3 m_Orgpos;

	public Transform m_SlotPos;

	public SlotType m_Type;

	public float m_MoveTime = 3f;

	/// <summary>
	/// Reel 0 always shows type. When isWin is false, reel 2 always gets a different type, so the
	/// three first cells line up only when isWin is true.
	/// </summary>
	public void SetMiniSlotInfo(SlotType type, bool isWin)
	{
		this.m_Type = type;
		this.m_Slots[0].TargetSelect(0, type);
		if (isWin)
		{
			this.m_Slots[1].TargetSelect(0, type);
		}
		else
		{
			// Range(0, 10) gives 0 to 9, so on a loss reel 1 differs in 3 of 10 cases and matches
			// type in the other 7.
			int rand = UnityEngine.Random.Range(0, 10);
			if (rand < 3)
			{
				SlotType[] otherTypes = new SlotType[]
				{
					SlotType.Joker,
					SlotType.Bar3,
					SlotType.Bar2,
					SlotType.Bar1
				};
				SlotType slotType = otherTypes[UnityEngine.Random.Range(0, otherTypes.Length)];
				while (type == slotType)
				{
					slotType = otherTypes[UnityEngine.Random.Range(0, otherTypes.Length)];
				}
				this.m_Slots[1].TargetSelect(0, slotType);
			}
			else
			{
				this.m_Slots[1].TargetSelect(0, type);
			}
		}
		if (isWin)
		{
			this.m_Slots[2].TargetSelect(0, type);
		}
		else
		{
			SlotType[] otherTypes = new SlotType[]
			{
				SlotType.Joker,
				SlotType.Bar3,
				SlotType.Bar2,
				SlotType.Bar1
			};
			SlotType slotType = otherTypes[UnityEngine.Random.Range(0, otherTypes.Length)];
			while (type == slotType)
			{
				slotType = otherTypes[UnityEngine.Random.Range(0, otherTypes.Length)];
			}
			this.m_Slots[2].TargetSelect(0, slotType);
		}
	}

	public int GetMiniSlotScore()
	{
		switch (this.m_Type)
		{
		case SlotType.Bar1:
			return 20000;
		case SlotType.Bar2:
			return 30000;
		case SlotType.Bar3:
			return 50000;
		case SlotType.Joker:
			return 150000;
		case SlotType.Seven:
			return 5;
		}
		return 0;
	}

	/// <summary>
	/// Only reel 2 is awaited, so the loop sound stops and the 1 s pause starts when reel 2 lands.
	/// </summary>
	public IEnumerator Slot()
	{
		SoundMgr.Instance.PlayLoopSound(true);
		base.StartCoroutine(this.m_Slots[0].MoveSlot());
		base.StartCoroutine(this.m_Slots[1].MoveSlot());
		yield return this.m_Slots[2].MoveSlot();
		SoundMgr.Instance.PlayLoopSound(false);
		yield return new WaitForSeconds(1f);
	}

	public IEnumerator MoveSlotPos()
	{
		float useTime = 0f;
		Vector3 gapPos = base.transform.position - this.m_SlotPos.position;
		while (useTime < this.m_MoveTime)
		{
			useTime += Time.deltaTime;
			if (useTime > this.m_MoveTime)
			{
				useTime = this.m_MoveTime;
			}
			// The panel moves linearly from m_Orgpos by the gap measured at the start. With
			// m_MoveTime 3, after 1.5 s it sits at m_Orgpos - gapPos * 0.5. The clamp makes the
			// last step land exactly.
			base.transform.position = this.m_Orgpos - gapPos * (useTime / this.m_MoveTime);
			yield return null;
		}
		yield return new WaitForSeconds(2f);
	}

	private void Start()
	{
		this.m_Orgpos = base.transform.position;
	}

	public void ReturnPos()
	{
		base.transform.position = this.m_Orgpos;
	}

	private void Update()
	{
	}
}
