/*
 * Serializable data holder with seven integer event fields, each starting at zero.
 */
using System;
using UnityEngine;
using SJUtil;

[System.Serializable]
public class EventDats
{
    public int m_EventType = 0;
    public int m_SlotType = 0;
    public int m_SlotType2 = 0;
    public int m_SmallRillRate = 0;
    public int m_EventPos = 0;
    public int m_EventRate = 0;
    public int m_EventScore = 0;
}
