/*
 * Pairs a symbol type with the sprite that draws it.
 */
using UnityEngine;

public class SlotInfo
{
	public SlotType m_Type;

	public Sprite m_Spr;
}
