/*
 * Scores the result grid by checking fixed groups of SlotItems for matching symbol types, with one
 * row per method. Each Confirm method tests its row's four-item line, then its three-item lines,
 * then two-item lines that count only for Cherry, and returns the code of the first group that
 * matches. Codes run 1 to 8 for the first row, 9 to 16 for the second and 17 to 24 for the third,
 * where 8, 16 and 24 mean no match. GetConfirmItem turns a code back into its items, and the
 * LastConfirm methods skip the third and fourth three-item lines.
 */
using UnityEngine;

public class SlotPangConfirm : MonoBehaviour
{
	/// <summary>
	/// Four items checked as one line. A full match gives code 1, and the matching second-row and
	/// third-row fields give 9 and 17.
	/// </summary>
	public SlotItem[] m_First4Line;

	public SlotItem[] m_Second4Line;

	public SlotItem[] m_Third4Line;

	/// <summary>
	/// The first row's three-item groups give codes 2 to 5 in field order. The second-row and
	/// third-row groups give 10 to 13 and 18 to 21.
	/// </summary>
	public SlotItem[] m_First3Line1;

	public SlotItem[] m_First3Line2;

	public SlotItem[] m_First3Line3;

	public SlotItem[] m_First3Line4;

	public SlotItem[] m_Second3Line1;

	public SlotItem[] m_Second3Line2;

	public SlotItem[] m_Second3Line3;

	public SlotItem[] m_Second3Line4;

	public SlotItem[] m_Third3Line1;

	public SlotItem[] m_Third3Line2;

	public SlotItem[] m_Third3Line3;

	public SlotItem[] m_Third3Line4;

	/// <summary>
	/// Two-item groups that pay only when both items show Cherry: codes 6 and 7, 14 and 15, and 22
	/// and 23.
	/// </summary>
	public SlotItem[] m_First2Line1;

	public SlotItem[] m_First2Line2;

	public SlotItem[] m_Second2Line1;

	public SlotItem[] m_Second2Line2;

	public SlotItem[] m_Third2Line1;

	public SlotItem[] m_Third2Line2;

	private void Start()
	{
	}

	/// <summary>
	/// The checks run in a fixed order and return at the first match, so a full four-item line wins
	/// over any three-item line in the same row.
	/// </summary>
	public int ConfirmFirstLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_First4Line.Length; i++)
		{
			// Every item, item 0 included, is compared with item 0's type, so the count is the
			// number of items that share it. Example: A, A, B, A counts 3, which is not 4.
			if (this.m_First4Line[0].m_Info.m_Type == this.m_First4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 1;
		}
		// The count is reset before each group because the same variable is reused for every
		// check.
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line1.Length; i++)
		{
			if (this.m_First3Line1[0].m_Info.m_Type == this.m_First3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		// The count must be exactly 3, so a larger group passes only if exactly three of its items
		// share item 0's type.
		if (sameSlotCnt == 3)
		{
			return 2;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line2.Length; i++)
		{
			if (this.m_First3Line2[0].m_Info.m_Type == this.m_First3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 3;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line3.Length; i++)
		{
			if (this.m_First3Line3[0].m_Info.m_Type == this.m_First3Line3[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 4;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line4.Length; i++)
		{
			if (this.m_First3Line4[0].m_Info.m_Type == this.m_First3Line4[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 5;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First2Line1.Length; i++)
		{
			if (this.m_First2Line1[0].m_Info.m_Type == this.m_First2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		// The pair must match and must also be Cherry, so two matching Bells fall through to the
		// next check.
		if (sameSlotCnt == 2 && this.m_First2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 6;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First2Line2.Length; i++)
		{
			if (this.m_First2Line2[0].m_Info.m_Type == this.m_First2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_First2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 7;
		}
		// No group in the first row matched.
		return 8;
	}

	/// <summary>
	/// Runs the same checks as ConfirmFirstLine on the second row's groups, shifted by 8: codes 9
	/// to 15, or 16 for no match.
	/// </summary>
	public int ConfirmSecondLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second4Line.Length; i++)
		{
			if (this.m_Second4Line[0].m_Info.m_Type == this.m_Second4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 9;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line1.Length; i++)
		{
			if (this.m_Second3Line1[0].m_Info.m_Type == this.m_Second3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 10;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line2.Length; i++)
		{
			if (this.m_Second3Line2[0].m_Info.m_Type == this.m_Second3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 11;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line3.Length; i++)
		{
			if (this.m_Second3Line3[0].m_Info.m_Type == this.m_Second3Line3[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 12;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line4.Length; i++)
		{
			if (this.m_Second3Line4[0].m_Info.m_Type == this.m_Second3Line4[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 13;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second2Line1.Length; i++)
		{
			if (this.m_Second2Line1[0].m_Info.m_Type == this.m_Second2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Second2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 14;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second2Line2.Length; i++)
		{
			if (this.m_Second2Line2[0].m_Info.m_Type == this.m_Second2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Second2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 15;
		}
		return 16;
	}

	/// <summary>
	/// Runs the same checks on the third row's groups, shifted by 16: codes 17 to 23, or 24 for no
	/// match.
	/// </summary>
	public int ConfirmThirdLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third4Line.Length; i++)
		{
			if (this.m_Third4Line[0].m_Info.m_Type == this.m_Third4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 17;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line1.Length; i++)
		{
			if (this.m_Third3Line1[0].m_Info.m_Type == this.m_Third3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 18;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line2.Length; i++)
		{
			if (this.m_Third3Line2[0].m_Info.m_Type == this.m_Third3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 19;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line3.Length; i++)
		{
			if (this.m_Third3Line3[0].m_Info.m_Type == this.m_Third3Line3[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 20;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line4.Length; i++)
		{
			if (this.m_Third3Line4[0].m_Info.m_Type == this.m_Third3Line4[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 21;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third2Line1.Length; i++)
		{
			if (this.m_Third2Line1[0].m_Info.m_Type == this.m_Third2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Third2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 22;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third2Line2.Length; i++)
		{
			if (this.m_Third2Line2[0].m_Info.m_Type == this.m_Third2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Third2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 23;
		}
		return 24;
	}

	/// <summary>
	/// Like ConfirmFirstLine but without m_First3Line3 and m_First3Line4. Codes 4 and 5 are never
	/// returned, and the check falls through to the Cherry pairs or to 8.
	/// </summary>
	public int LastConfirmFirstLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_First4Line.Length; i++)
		{
			if (this.m_First4Line[0].m_Info.m_Type == this.m_First4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 1;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line1.Length; i++)
		{
			if (this.m_First3Line1[0].m_Info.m_Type == this.m_First3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 2;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First3Line2.Length; i++)
		{
			if (this.m_First3Line2[0].m_Info.m_Type == this.m_First3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 3;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First2Line1.Length; i++)
		{
			if (this.m_First2Line1[0].m_Info.m_Type == this.m_First2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_First2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 6;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_First2Line2.Length; i++)
		{
			if (this.m_First2Line2[0].m_Info.m_Type == this.m_First2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_First2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 7;
		}
		return 8;
	}

	/// <summary>
	/// Like ConfirmSecondLine without m_Second3Line3 and m_Second3Line4, so codes 12 and 13 are
	/// never returned.
	/// </summary>
	public int LastConfirmSecondLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second4Line.Length; i++)
		{
			if (this.m_Second4Line[0].m_Info.m_Type == this.m_Second4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 9;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line1.Length; i++)
		{
			if (this.m_Second3Line1[0].m_Info.m_Type == this.m_Second3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 10;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second3Line2.Length; i++)
		{
			if (this.m_Second3Line2[0].m_Info.m_Type == this.m_Second3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 11;
		}
		// Goes straight from the second three-item line to the Cherry pairs.
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second2Line1.Length; i++)
		{
			if (this.m_Second2Line1[0].m_Info.m_Type == this.m_Second2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Second2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 14;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Second2Line2.Length; i++)
		{
			if (this.m_Second2Line2[0].m_Info.m_Type == this.m_Second2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Second2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 15;
		}
		return 16;
	}

	/// <summary>
	/// Like ConfirmThirdLine without m_Third3Line3 and m_Third3Line4, so codes 20 and 21 are never
	/// returned.
	/// </summary>
	public int LastConfirmThirdLine()
	{
		int sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third4Line.Length; i++)
		{
			if (this.m_Third4Line[0].m_Info.m_Type == this.m_Third4Line[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 4)
		{
			return 17;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line1.Length; i++)
		{
			if (this.m_Third3Line1[0].m_Info.m_Type == this.m_Third3Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 18;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third3Line2.Length; i++)
		{
			if (this.m_Third3Line2[0].m_Info.m_Type == this.m_Third3Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 3)
		{
			return 19;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third2Line1.Length; i++)
		{
			if (this.m_Third2Line1[0].m_Info.m_Type == this.m_Third2Line1[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Third2Line1[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 22;
		}
		sameSlotCnt = 0;
		for (int i = 0; i < this.m_Third2Line2.Length; i++)
		{
			if (this.m_Third2Line2[0].m_Info.m_Type == this.m_Third2Line2[i].m_Info.m_Type)
			{
				sameSlotCnt++;
			}
		}
		if (sameSlotCnt == 2 && this.m_Third2Line2[0].m_Info.m_Type == SlotType.Cherry)
		{
			return 23;
		}
		return 24;
	}

	/// <summary>
	/// Maps a code from the Confirm methods back to the items it was checked on, following the
	/// field-to-code order above.
	/// </summary>
	public SlotItem[] GetConfirmItem(int idx)
	{
		switch (idx)
		{
		case 1:
			return this.m_First4Line;
		case 2:
			return this.m_First3Line1;
		case 3:
			return this.m_First3Line2;
		case 4:
			return this.m_First3Line3;
		case 5:
			return this.m_First3Line4;
		case 6:
			return this.m_First2Line1;
		case 7:
			return this.m_First2Line2;
		case 9:
			return this.m_Second4Line;
		case 10:
			return this.m_Second3Line1;
		case 11:
			return this.m_Second3Line2;
		case 12:
			return this.m_Second3Line3;
		case 13:
			return this.m_Second3Line4;
		case 14:
			return this.m_Second2Line1;
		case 15:
			return this.m_Second2Line2;
		case 17:
			return this.m_Third4Line;
		case 18:
			return this.m_Third3Line1;
		case 19:
			return this.m_Third3Line2;
		case 20:
			return this.m_Third3Line3;
		case 21:
			return this.m_Third3Line4;
		case 22:
			return this.m_Third2Line1;
		case 23:
			return this.m_Third2Line2;
		}
		// The no-match codes 8, 16 and 24, and any other value, give null, so callers must check
		// the result before using the items.
		return null;
	}
}
