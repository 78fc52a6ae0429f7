/*
 * Controls one reel: m_Item holds the three result cells, m_SlotImgs the spinning strip, SlotMove
 * does the motion and SlotSetter supplies symbol lists and infos. Callers fill the reel with
 * SetSlotNewSlotImg or force a symbol with TargetSelect, then run one of the coroutines to spin.
 * TargetSelect and AnotherSetter both keep the three result cells distinct in type.
 */
using System;
using System.Collections;
using SJUtil;
using UnityEngine;
using UnityEngine.UI;

public class Slot : MonoBehaviour
{
	public Image[] m_SlotImgs;

	public SlotMove m_SlotMoves;

	public SlotSetter m_SlotSetter;

	public Image[] m_ResultImgs;

	public SlotItem[] m_Item;

	private void Start()
	{
	}

	/// <summary>
	/// Copies infos into the strip by index, so infos needs at least as many entries as m_SlotImgs.
	/// It then draws three result symbols, rerolling until their types differ, so infos must hold
	/// at least three types or the loops never end.
	/// </summary>
	public void SlotImgSet(SlotInfo[] infos)
	{
		for (int i = 0; i < this.m_SlotImgs.Length; i++)
		{
			this.m_SlotImgs[i].sprite = infos[i].m_Spr;
		}
		int firstIdx = UnityEngine.Random.Range(0, infos.Length);
		this.m_Item[0].SetInfo(infos[firstIdx]);
		int secondIdx = UnityEngine.Random.Range(0, infos.Length);
		while (infos[firstIdx].m_Type == infos[secondIdx].m_Type)
		{
			secondIdx = UnityEngine.Random.Range(0, infos.Length);
		}
		this.m_Item[1].SetInfo(infos[secondIdx]);
		int thirdIdx = UnityEngine.Random.Range(0, infos.Length);
		while (infos[firstIdx].m_Type == infos[thirdIdx].m_Type || infos[secondIdx].m_Type == infos[thirdIdx].m_Type)
		{
			thirdIdx = UnityEngine.Random.Range(0, infos.Length);
		}
		this.m_Item[2].SetInfo(infos[thirdIdx]);
	}

	public IEnumerator MoveSlot()
	{
		yield return this.m_SlotMoves.MoveSlot();
	}

	public IEnumerator ReSlot()
	{
		SoundMgr.Instance.PlayLoopSound(true);
		yield return this.m_SlotMoves.ReSlot();
		SoundMgr.Instance.PlayLoopSound(false);
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Bounces off the final position first, then respins with the shorter 2 s loop while the loop
	/// sound plays.
	/// </summary>
	public IEnumerator NoDangchumReSlot()
	{
		yield return this.m_SlotMoves.BounceCorutine();
		SoundMgr.Instance.PlayLoopSound(true);
		yield return this.m_SlotMoves.ReSlot();
		SoundMgr.Instance.PlayLoopSound(false);
		yield return new WaitForSeconds(1f);
	}

	public IEnumerator BounceSlot()
	{
		yield return this.m_SlotMoves.BounceCorutine();
	}

	public void SetSlotNewSlotImg(int slotidx)
	{
		SlotType[] slotTypes = this.m_SlotSetter.SettingList(slotidx);
		this.SlotImgSet(this.m_SlotSetter.GetRandomSprites(slotTypes));
	}

	/// <summary>
	/// Puts type into cell itemIdx, then replaces any other cell already showing that type with a
	/// Bell, Mango, Star or WaterMelon that differs from both other cells. An itemIdx outside 0 to
	/// 2 leaves both other indices at 0.
	/// </summary>
	public void TargetSelect(int itemIdx, SlotType type)
	{
		SlotInfo typeInfo = this.m_SlotSetter.GetTypeInfo(type);
		this.m_Item[itemIdx].SetInfo(typeInfo);
		int otherIdx = 0;
		int otherIdx2 = 0;
		if (itemIdx == 0)
		{
			otherIdx = 1;
			otherIdx2 = 2;
		}
		else if (itemIdx == 1)
		{
			otherIdx = 0;
			otherIdx2 = 2;
		}
		else if (itemIdx == 2)
		{
			otherIdx = 0;
			otherIdx2 = 1;
		}
		SlotInfo slotInfo = null;
		SlotInfo slotInfo2 = null;
		// Only the items at otherIdx and otherIdx2 are read, so a null m_Item[1] skips the whole
		// fix-up.
		if (this.m_Item[1] != null)
		{
			slotInfo = this.m_Item[otherIdx].GetInfo();
			slotInfo2 = this.m_Item[otherIdx2].GetInfo();
		}
		SlotType[] fillerTypes = new SlotType[]
		{
			SlotType.Bell,
			SlotType.Mango,
			SlotType.Star,
			SlotType.WaterMelon
		};
		if (slotInfo != null && slotInfo2 != null)
		{
			int fillerIdx = UnityEngine.Random.Range(0, fillerTypes.Length);
			if (slotInfo.m_Type == type)
			{
				slotInfo = this.m_SlotSetter.GetTypeInfo(fillerTypes[fillerIdx]);
				while (slotInfo.m_Type == typeInfo.m_Type || slotInfo.m_Type == slotInfo2.m_Type)
				{
					fillerIdx = UnityEngine.Random.Range(0, fillerTypes.Length);
					slotInfo = this.m_SlotSetter.GetTypeInfo(fillerTypes[fillerIdx]);
				}
				this.m_Item[otherIdx].SetInfo(slotInfo);
			}
			// slotInfo may already be the replacement picked above, so this second pick also
			// avoids it, which keeps all three types distinct.
			if (slotInfo2.m_Type == type)
			{
				fillerIdx = UnityEngine.Random.Range(0, fillerTypes.Length);
				slotInfo2 = this.m_SlotSetter.GetTypeInfo(fillerTypes[fillerIdx]);
				while (slotInfo2.m_Type == typeInfo.m_Type || slotInfo.m_Type == slotInfo2.m_Type)
				{
					fillerIdx = UnityEngine.Random.Range(0, fillerTypes.Length);
					slotInfo2 = this.m_SlotSetter.GetTypeInfo(fillerTypes[fillerIdx]);
				}
				this.m_Item[otherIdx2].SetInfo(slotInfo2);
			}
		}
	}

	/// <summary>
	/// Keeps cell itemIdx and rerolls the other two so that no two cells share a type.
	/// </summary>
	public void AnotherSetter(int itemIdx)
	{
		SlotInfo info = this.m_Item[itemIdx].GetInfo();
		SlotInfo slotInfo = null;
		SlotInfo slotInfo2 = null;
		SlotInfo[] infos = null;
		SlotInfo[] infos2 = null;
		for (int i = 0; i < this.m_Item.Length; i++)
		{
			if (i != itemIdx)
			{
				// Both slots grab the first other item, so infos2 is built from that item's list
				// too.
				if (slotInfo == null)
				{
					slotInfo = this.m_Item[i].GetInfo();
					SlotType[] slotTypes = this.m_SlotSetter.SettingList(i);
					infos = this.m_SlotSetter.GetRandomSprites(slotTypes);
				}
				if (slotInfo2 == null)
				{
					slotInfo2 = this.m_Item[i].GetInfo();
					SlotType[] slotTypes = this.m_SlotSetter.SettingList(i);
					infos2 = this.m_SlotSetter.GetRandomSprites(slotTypes);
				}
			}
		}
		// slotInfo and slotInfo2 start as the same info, so this loop always rerolls slotInfo at
		// least once, while slotInfo2 keeps its info unless it clashes. Example: with itemIdx 1,
		// cell 0 is rerolled from SettingList(0), and cell 2 may end up showing cell 0's old
		// symbol.
		while (info.m_Type == slotInfo.m_Type || slotInfo.m_Type == slotInfo2.m_Type)
		{
			slotInfo = infos[UnityEngine.Random.Range(0, infos.Length)];
		}
		while (info.m_Type == slotInfo2.m_Type || slotInfo.m_Type == slotInfo2.m_Type)
		{
			slotInfo2 = infos2[UnityEngine.Random.Range(0, infos2.Length)];
		}
		// The first other index gets slotInfo and the second gets slotInfo2.
		for (int j = 0; j < this.m_Item.Length; j++)
		{
			if (j != itemIdx)
			{
				if (slotInfo != null)
				{
					this.m_Item[j].SetInfo(slotInfo);
					slotInfo = null;
				}
				else if (slotInfo2 != null)
				{
					this.m_Item[j].SetInfo(slotInfo2);
					slotInfo2 = null;
				}
			}
		}
	}
}
