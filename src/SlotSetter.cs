/*
 * Keeps the symbol sprites and four fixed 24-entry reel strips, and turns symbol types into
 * SlotInfo records that pair a type with its sprite. SettingList picks a strip by reel index and
 * returns what SJUtil.Shuffle gives back for it. GetRandomSprites maps such an array entry by
 * entry through GetTypeInfo. GetAnotherTypeInfo draws a random symbol different from a given one.
 * A strip's symbol counts fix how often each symbol appears on that reel.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Values run in declaration order from Joker = 0 to None = 11, so Bell, Star, Mango and WaterMelon
/// are 6 to 9, the range GetAnotherTypeInfo draws from.
/// </summary>
public enum SlotType
{
    Joker=0,
    Seven,
    Bar3,
    Bar2,
    Bar1,
    Starrogo,
    Bell,
    Star,
    Mango,
    WaterMelon,
    Cherry,
    None,
}
public class SlotSetter : SJUtil.SJUtilObjectSingletone<SlotSetter>
{
    /// <summary>
    /// Read only by GetTypeInfo; an unassigned sprite gives a SlotInfo with a null sprite.
    /// </summary>
    public Sprite m_Bar1Img;
    public Sprite m_Bar2Img;
    public Sprite m_Bar3Img;
    public Sprite m_BellImg;
    public Sprite m_CherryImg;
    public Sprite m_JokerImg;
    public Sprite m_MangoImg;
    public Sprite m_SevenImg;
    public Sprite m_StarImg;
    public Sprite m_StarRogoImg;
    public Sprite m_WatermelonImg;
    public int[] m_List = new int[11] { 1,2,3,4,5,6,7,8,9,10,11};
    /// <summary>
    /// Reel index 0: Bell 7, WaterMelon 5, Mango 4, Bar1 2, Star 2, one each of Bar3, Bar2, Cherry
    /// and Starrogo. No strip holds Joker or Seven.
    /// </summary>
    public SlotType[] slotList1 = new SlotType[24]
    {
        SlotType.Bell,
        SlotType.Bell,
        SlotType.Bell,
        SlotType.Bell,
        SlotType.Bell,
        SlotType.Bell,
        SlotType.Bell,
        SlotType.WaterMelon,
        SlotType.WaterMelon,
        SlotType.WaterMelon,
        SlotType.WaterMelon,
        SlotType.WaterMelon,
        SlotType.Mango,
        SlotType.Mango,
        SlotType.Mango,
        SlotType.Mango,
        SlotType.Bar3,
        SlotType.Bar2,
        SlotType.Bar1,
        SlotType.Bar1,
        SlotType.Cherry,
        SlotType.Star,
        SlotType.Star,
        SlotType.Starrogo,
    };
    /// <summary>
    /// SettingList reads reel 0 through this property, while the other reels use their fields
    /// directly.
    /// </summary>
    public SlotType[] SlotList1 { get { return slotList1; } set { slotList1 = value; } }
    /// <summary>
    /// Reel index 1: Cherry 7, Mango 5, Bell 4, Star 3, Bar1 2, one each of WaterMelon, Bar3 and
    /// Starrogo.
    /// </summary>
    public SlotType[] m_SlotList2 = new SlotType[24]
    {
      SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Star,
            SlotType.Star,
            SlotType.Star,
            SlotType.Bar1,
            SlotType.Bar1,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.WaterMelon,
            SlotType.Bar3,
            SlotType.Starrogo,
    };

    /// <summary>
    /// Reel index 2: Cherry 5, WaterMelon 4, Bell 4, Mango 4, Starrogo 2, Bar2 2, one each of Star,
    /// Bar1 and Bar3.
    /// </summary>
    public SlotType[] m_SlotList3 = new SlotType[24]
    {
      SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.WaterMelon,
            SlotType.WaterMelon,
            SlotType.WaterMelon,
            SlotType.WaterMelon,
            SlotType.Star,
            SlotType.Starrogo,
            SlotType.Starrogo,
            SlotType.Bar2,
            SlotType.Bar2,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Bar1,
            SlotType.Bar3
    };

    /// <summary>
    /// Reel index 3: Mango 7, Bell 5, Cherry 4, Bar3 2, WaterMelon 2, one each of Bar2, Starrogo,
    /// Star and Bar1.
    /// </summary>
    public SlotType[] m_SlotList4 = new SlotType[24]
    {
 SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Mango,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bell,
            SlotType.Bar3,
            SlotType.Bar3,
            SlotType.Bar2,
            SlotType.Starrogo,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.Cherry,
            SlotType.WaterMelon,
            SlotType.WaterMelon,
            SlotType.Star,
            SlotType.Bar1,
            SlotType.Bell,
    };
    void Start()
    {
        
    }
    void Update()
    {
        
    }

    public SlotInfo GetAnotherTypeInfo(SlotType type)
    {
        SlotInfo info = new SlotInfo();
        // The int overload of Random.Range excludes its upper bound, so this yields 6 to 9: Bell,
        // Star, Mango or WaterMelon.
        info.m_Type = (SlotType)Random.Range(6, 10);
        if (info.m_Type == SlotType.Seven)
        {
            return GetAnotherTypeInfo(SlotType.Seven);
        }
        // Redraws until the pick differs from type. For a type outside 6 to 9 the loop never runs.
        // Example: Mango (8) keeps drawing until 6, 7 or 9 comes up.
        while (type == info.m_Type)
        {
            info.m_Type = (SlotType)Random.Range(6, 10);
            if (info.m_Type == SlotType.Seven)
            {
                return GetAnotherTypeInfo(SlotType.Seven);
            }
        }
        // Swaps the bare record for one that also carries the sprite.
        info = GetTypeInfo(info.m_Type);
        return info;
    }
    /// <summary>
    /// Only indexes 0 to 3 map to a strip; any other index returns null.
    /// </summary>
    public SlotType[] SettingList(int slotIdx)
    {
        if (slotIdx == 0)
        {
            return SJUtil.SJUtil.Shuffle(SlotList1);
        }
        else if(slotIdx==1)
        {
            return SJUtil.SJUtil.Shuffle(m_SlotList2);
        }
        else if (slotIdx == 2)
        {
            return SJUtil.SJUtil.Shuffle(m_SlotList3);
        }
        else if (slotIdx == 3)
        {
            return SJUtil.SJUtil.Shuffle(m_SlotList4);
        }
        return null;
    }
    public SlotInfo GetTypeInfo(SlotType type)
    {
        SlotInfo info = new SlotInfo();
        info.m_Type = type;
        // A type with no case, such as None, leaves m_Spr at the value the new SlotInfo starts
        // with.
        switch (type)
        {
            case SlotType.Bar1:
                info.m_Spr = m_Bar1Img;
                break;
            case SlotType.Bar2:
                info.m_Spr = m_Bar2Img;
                break;
            case SlotType.Bar3:
                info.m_Spr = m_Bar3Img;
                break;
            case SlotType.Bell:
                info.m_Spr = m_BellImg;
                break;
            case SlotType.Cherry:
                info.m_Spr = m_CherryImg;
                break;
            case SlotType.Joker:
                info.m_Spr = m_JokerImg;
                break;
            case SlotType.Mango:
                info.m_Spr = m_MangoImg;
                break;
            case SlotType.Seven:
                info.m_Spr = m_SevenImg;
                break;
            case SlotType.Star:
                info.m_Spr = m_StarImg;
                break;
            case SlotType.Starrogo:
                info.m_Spr = m_StarRogoImg;
                break;
            case SlotType.WaterMelon:
                info.m_Spr = m_WatermelonImg;
                break;
        }
        return info;
    }
    /// <summary>
    /// The result keeps input order, so entry m describes type[m]. An empty array gives an empty
    /// result, and a null one throws when Length is read.
    /// </summary>
    public SlotInfo[] GetRandomSprites(SlotType[] type)
    {
        List<SlotInfo> infoList = new List<SlotInfo>();
        for (int m=0;m<type.Length;m++)
        {
            infoList.Add(GetTypeInfo(type[m]));
        }
        return infoList.ToArray();
    }
}
