/*
 * Holds tunable odds for slot events and turns them into random decisions with UnityEngine.Random.
 * The yes/no checks scale a percent-style field to a threshold and compare it with a uniform roll.
 * The count getters draw between a min and a max field. The slot pickers roll over a fixed range
 * and walk a chain of ascending cumulative bounds, returning the 1-based index of the first bound
 * above the roll. The methods only read fields and keep no state, so call order does not matter.
 */
using UnityEngine;

public class ChanceSetting : MonoBehaviour {

    public bool m_AfterCherryEvent = false;
    /// <summary>
    /// GetTargetRand reads this as a percent against a whole-number roll of 0 to 99, so 1 passes
    /// only on 0. A fractional value rounds up: 1.5 passes on 0 and 1.
    /// </summary>
    public float m_TargetChance = 1f;
    /// <summary>
    /// GetIsBBangGGuCherry multiplies this by 10 against a roll of 0 to 999, so 12.5 gives 125
    /// passing rolls, 12.5%.
    /// </summary>
    public float m_BBanggguCherry = 12.5f;
    /// <summary>
    /// GetIsFire uses the same scaling: 2.875 times 10 is 28.75, so rolls 0 through 28 pass, 29 in
    /// 1000, slightly above 2.875%.
    /// </summary>
    public float m_TargetFire = 2.875f;
    /// <summary>
    /// GetIsCherryDoubleDragon uses the same scaling, so 3.2 gives a threshold of 32 on a roll of 0
    /// to 999.
    /// </summary>
    public float m_TargetDoubleDragon = 3.2f;

    /// <summary>
    /// GetNormalFourslotEvent scales this by 1000 against a roll of 0 to 99999, so 0.022 gives a
    /// threshold near 22, roughly 22 in 100000. m_Normal3Slot is instead compared directly with a
    /// float roll from 0 to 100.
    /// </summary>
    public float m_Normal4Slot = 0.022f;
    public float m_Normal3Slot = 0.225f;
    /// <summary>
    /// Each min/max pair feeds the integer overload of Random.Range, whose upper bound is excluded,
    /// so 15 and 35 yield 15 through 34.
    /// </summary>
    public int m_TargetMinCnt = 15;
    public int m_TargetMaxCnt = 35;

    public int m_AfterCherryBirdMinCnt = 10;
    public int m_AfterCherryBirdMaxCnt = 25;

    public int m_AfterCherryDragonMinCnt = 10;
    public int m_AfterCherryDragonMaxCnt = 25;

    public int m_DoubleDragonMinCnt = 30;
    public int m_DoubleDragonMaxCnt = 50;

    //4슬롯
    public int m_FourcherryBbanggu10RateCenter1barsmall2 = 2;        //1
    public int m_FourcherryBbanggu10RateCenter1barsmall1 = 4;        //2
    public int m_FourcherryBbanggu5RateCenter2barsmall2 = 5;         //3
    public int m_FourcherryBbanggu10RateCenter2barsmall1 = 7;        //4
    public int m_FourcherryBbanggu5RateSide3barsmall3 = 8;         //5
    public int m_FourcherryBbanggu10RateSide3barsmall1 = 10;        //6
    public int m_FourcherryBbanggu10RateSide3barsmall3rate = 11;     //7
    public int m_FourcherryBbanggu3RateSideJokersmall1rate = 12;       //8
    public int m_FourcherryBbanggu3RateSideJokersmall2rate = 13;     //9
    public int m_FourcherryBbanggu5RateSideJokersmall2rate = 14;      //10
    public int m_FourcherryBbanggu5RateSideJokersmall1rate = 15;       //11

    /// <summary>
    /// Cumulative upper bounds read in order by GetAfterCherry4Slot. Each index covers the rolls
    /// from the previous bound up to its own, so index 1 gets 0 to 5 and index 2 gets 6 to 11. The
    /// trailing number is the index returned. Values must stay ascending, or a later index can
    /// never be reached.
    /// </summary>
    public int m_FourcherryFire2RateCenter1barsmall2 = 6;        //1
    public int m_FourcherryFire3RateSide1barsmall3 = 12;        //2
    public int m_FourcherryFire5RateSide1barsmall1 = 18;         //3
    public int m_FourcherryFire10RateCenter1barsmall0 = 21;        //4
    public int m_FourcherryFire2RateCenter1barsmall1 = 26;         //5
    public int m_FourcherryFire2RateCenter2barsmall2 = 31;        //6
    public int m_FourcherryFire3RateCenter2barsmall1 = 36;         //7
    public int m_FourcherryFire3RateCenter2barsmall2 = 41;        //8
    public int m_FourcherryFire3RateSide2barsmall3 = 47;         //9
    public int m_FourcherryFire5RateSide2barsmall1 = 53;        //10
    public int m_FourcherryFire3RateSide3barsmall2 = 59;        //11
    public int m_FourcherryFire2RateSide3barsmall1 = 65;         //12
    public int m_FourcherryFire2RateCenter3barsmall1 = 69;         //13
    public int m_FourcherryFire2RateCenter3barsmall0 = 73;         //14
    public int m_FourcherryFire1RateSideJokersmall1 = 79;         //15
    public int m_FourcherryFire1RateCenterJokersmall0 = 83;        //16
    public int m_FourcherryFire2RateSideJokersmall1 = 89;         //17
    public int m_FourcherryFire5RateCenter1barsmall0 = 94;        //18
    public int m_FourcherryFire3RateCenter2barsmall0 = 99;         //19
    public int m_FourcherryFire3RateCenter3barsmall0 = 104;         //20
    public int m_FourcherryFire5RateCenter2barsmall0 = 109;         //21
    public int m_FourcherryFire3RateSideJokersmall0 = 115;          //22

    /// <summary>
    /// Cumulative bounds for GetNormalSlot4EventType over a roll of 0 to 86, using the same scheme
    /// as the group above.
    /// </summary>
    public int m_Four3RateCenter1barsmall2 = 5;         //1
    public int m_Four3RateSide1barsmall3 = 11;          //2
    public int m_Four5RateSide1barsmall1 = 17;          //3
    public int m_Four2RateCenter2barsmall1 = 22;        //4
    public int m_Four3RateSide2barsmall1 = 28;          //5
    public int m_Four5RateSide2barsmall1 = 34;          //6
    public int m_Four3RateSide2barsmall2 = 40;          //7
    public int m_Four2RateSide3barsmall1 = 50;          //8
    public int m_Four2RateCenter3barsmall0 = 60;        //9
    public int m_Four1RateCenterjokersmall0 = 65;       //10
    public int m_Four5RateCenter1barsmall0 = 70;        //11
    public int m_Four3RateCenter2barsmall0 = 75;        //12
    public int m_Four10RateSide2barsmall0 = 81;         //14
    public int m_Four2RateSidejokersmall0 = 87;         //15

    //3슬롯
    public int m_Three10RateCenterjoker = 20;        //1
    /// <summary>
    /// Cumulative bounds for GetNormalSlot3EventType over a roll of 0 to 899. The later bounds are
    /// floats, and comparing the int roll with these whole-number values gives the same result as
    /// with ints.
    /// </summary>
    public int m_Three5RateCenterjoker = 40;         //2
    public int m_Three3RateCenterjoker = 60;         //3
    public int m_Three2RateCenterjoker = 80;         //4
    public int m_Three1RateCenterjoker = 100;         //5
    public int m_Three10RateSidejoker = 140;         //6
    public int m_Three5RateSidejoker = 180;         //7
    public int m_Three3RateSidejoker = 220;         //8
    public int m_Three2RateSidejoker = 260;         //9
    public int m_Three1RateSidejoker = 300;         //10
    public int m_Three10RateCenter3bar = 320;         //11
    public int m_Three5RateCenter3bar = 340;         //12
    public int m_Three3RateCenter3bar = 360;         //13
    public int m_Three2RateCenter3bar = 380;         //14
    public int m_Three1RateCenter3bar = 400;         //15
    public float m_Three10RateSide3bar = 440;         //16
    public float m_Three5RateSide3bar = 480;         //17
    public float m_Three3RateSide3bar = 520;         //18
    public float m_Three2RateSide3bar = 560;         //19
    public float m_Three1RateSide3bar = 600;         //20
    public float m_Three10RateCenter2bar = 620;         //21
    public float m_Three5RateCenter2bar = 640;         //22
    public float m_Three3RateCenter2bar = 660;         //23
    public float m_Three2RateCenter2bar = 680;         //24
    public float m_Three1RateCenter2bar = 700;         //25
    public float m_Three10RateSide2bar = 740;         //26
    public float m_Three5RateSide2bar = 780;         //27
    public float m_Three3RateSide2bar = 820;         //28
    public float m_Three2RateSide2bar = 860;         //29
    public float m_Three1RateSide2bar = 900;         //30

    public bool GetTargetRand()
    {
        int rand = Random.Range(0, 100);
        return rand < m_TargetChance;
    }
    public bool GetIsBBangGGuCherry()
    {
        int rand = Random.Range(0, 1000);
        return rand < m_BBanggguCherry * 10;
    }

    public bool GetIsCherryDoubleDragon()
    {
        int rand = Random.Range(0, 1000);
        return rand < m_TargetDoubleDragon * 10;
    }
    
    public bool GetNormalFourslotEvent()
    {
        int rand = Random.Range(0, 100000);
        return rand < m_Normal4Slot * 1000;
    }

    public bool GetIsFire()
    {
        int rand = Random.Range(0, 1000);
        return rand < m_TargetFire * 10;
    }

    public int GetTargetCnt()
    {
        return Random.Range(m_TargetMinCnt, m_TargetMaxCnt);
    }
    public bool GetIsNormal3Slot()
    {
        // The float overload includes both ends, so the roll can be exactly 100; with 0.225, about
        // 0.225% of rolls pass.
        float rand = Random.Range(0f, 100f);
        return rand < m_Normal3Slot;
    }
    public int GetAfterCherry4Cnt()
    {
        return Random.Range(m_AfterCherryBirdMinCnt, m_AfterCherryBirdMaxCnt);
    }

    public int GetAfterCherryDragonCnt()
    {
        return Random.Range(m_AfterCherryDragonMinCnt, m_AfterCherryDragonMaxCnt);
    }
    public int GetDoubleDragonCnt()
    {
        return Random.Range(m_DoubleDragonMinCnt, m_DoubleDragonMaxCnt);
    }

    public int GetAfterCherry4Slot()
    {
        // The roll range is fixed here rather than taken from the fields, so raising the bounds
        // does not widen it. Example: a roll of 20 fails every test through 18 and is below 21, so
        // 4 is returned.
        int rand = Random.Range(0, 116);
        if (rand < m_FourcherryFire2RateCenter1barsmall2)
        {
            return 1;
        }
        if (rand < m_FourcherryFire3RateSide1barsmall3)
        {
            return 2;
        }
        if (rand < m_FourcherryFire5RateSide1barsmall1)
        {
            return 3;
        }
        if (rand < m_FourcherryFire10RateCenter1barsmall0)
        {
            return 4;
        }
        if (rand < m_FourcherryFire2RateCenter1barsmall1)
        {
            return 5;
        }
        if (rand < m_FourcherryFire2RateCenter2barsmall2)
        {
            return 6;
        }
        if (rand < m_FourcherryFire3RateCenter2barsmall1)
        {
            return 7;
        }
        if (rand < m_FourcherryFire3RateCenter2barsmall2)
        {
            return 8;
        }
        if (rand < m_FourcherryFire3RateSide2barsmall3)
        {
            return 9;
        }
        if (rand < m_FourcherryFire5RateSide2barsmall1)
        {
            return 10;
        }
        if (rand < m_FourcherryFire3RateSide3barsmall2)
        {
            return 11;
        }
        if (rand < m_FourcherryFire2RateSide3barsmall1)
        {
            return 12;
        }
        if (rand < m_FourcherryFire2RateCenter3barsmall1)
        {
            return 13;
        }
        if (rand < m_FourcherryFire2RateCenter3barsmall0)
        {
            return 14;
        }
        if (rand < m_FourcherryFire1RateSideJokersmall1)
        {
            return 15;
        }
        if (rand < m_FourcherryFire1RateCenterJokersmall0)
        {
            return 16;
        }
        if (rand < m_FourcherryFire2RateSideJokersmall1)
        {
            return 17;
        }
        if (rand < m_FourcherryFire5RateCenter1barsmall0)
        {
            return 18;
        }
        if (rand < m_FourcherryFire3RateCenter2barsmall0)
        {
            return 19;
        }
        if (rand < m_FourcherryFire3RateCenter3barsmall0)
        {
            return 20;
        }
        if (rand < m_FourcherryFire5RateCenter2barsmall0)
        {
            return 21;
        }
        // With the default bounds, rolls 110 through 115 end here.
        return 22;
    }

    public int GetAfterDragonSlot()
    {
        // Walks the m_FourcherryBbanggu bounds over a roll of 0 to 15. With the defaults, 0 and 1
        // give 1, a roll of 4 gives 3, and 14 or 15 fall through to 11.
        int rand = Random.Range(0, 16);
        if (rand < m_FourcherryBbanggu10RateCenter1barsmall2)
        {
            return 1;
        }
        if (rand < m_FourcherryBbanggu10RateCenter1barsmall1)
        {
            return 2;
        }
        if (rand < m_FourcherryBbanggu5RateCenter2barsmall2)
        {
            return 3;
        }
        if (rand < m_FourcherryBbanggu10RateCenter2barsmall1)
        {
            return 4 ;
        }
        if (rand < m_FourcherryBbanggu5RateSide3barsmall3)
        {
            return 5;
        }
        if (rand < m_FourcherryBbanggu10RateSide3barsmall1)
        {
            return 6;
        }
        if (rand < m_FourcherryBbanggu10RateSide3barsmall3rate)
        {
            return 7;
        }
        if (rand < m_FourcherryBbanggu3RateSideJokersmall1rate)
        {
            return 8;
        }
        if (rand < m_FourcherryBbanggu3RateSideJokersmall2rate)
        {
            return 9;
        }
        if (rand < m_FourcherryBbanggu5RateSideJokersmall2rate)
        {
            return 10;
        }
        return 11;
    }

    public int GetNormalSlot4EventType()
    {
        // Example with the defaults: a roll of 62 is not below any bound up to 60 but is below 65,
        // so 10 is returned; rolls 81 to 86 fall through to 15.
        int rand = Random.Range(0, 87);       //전체 87번 확률
        if(rand < m_Four3RateCenter1barsmall2)        //1
        {
            return 1;
        }
        if (rand < m_Four3RateSide1barsmall3)        //2
        {
            return 2;
        }
        if (rand < m_Four5RateSide1barsmall1)         //3
        {
            return 3;
        }
        if (rand < m_Four2RateCenter2barsmall1)        //4
        {
            return 4;
        }
        if (rand < m_Four3RateSide2barsmall1)         //5
        {
            return 5;
        }
        if (rand < m_Four5RateSide2barsmall1)        //6
        {
            return 6;
        }
        if (rand < m_Four3RateSide2barsmall2)        //7
        {
            return 7;
        }
        if (rand < m_Four2RateSide3barsmall1)         //8
        {
            return 8;
        }
        if (rand < m_Four2RateCenter3barsmall0)        //9
        {
            return 9;
        }
        if (rand < m_Four1RateCenterjokersmall0)       //10
        {
            return 10;
        }
        if (rand < m_Four5RateCenter1barsmall0)        //11
        {
            return 11;
        }
        if (rand < m_Four3RateCenter2barsmall0)        //12
        {
            return 12;
        }
        if (rand < m_Four2RateCenter3barsmall0)        //13
        {
            return 13;
        }
        if (rand < m_Four10RateSide2barsmall0)         //14
        {
            return 14;
        }
        return 15;
    }

    public int GetNormalSlot3EventType()
    {        
        // With the defaults, center-joker outcomes each span 20 rolls and side-joker outcomes 40.
        // For example, 150 is first below 180 and returns 7, and rolls 860 to 899 fall through to
        // 30.
        int rand = Random.Range(0, 900);
        if (rand < m_Three10RateCenterjoker)
        {
            return 1;
        }
        if (rand < m_Three5RateCenterjoker)
        {
            return 2;
        }
        if (rand < m_Three3RateCenterjoker)
        {
            return 3;
        }
        if (rand < m_Three2RateCenterjoker)
        {
            return 4;
        }
        if (rand < m_Three1RateCenterjoker)
        {
            return 5;
        }
        if (rand < m_Three10RateSidejoker)
        {
            return 6;
        }
        if (rand < m_Three5RateSidejoker)
        {
            return 7;
        }
        if (rand < m_Three3RateSidejoker)
        {
            return 8;
        }
        if (rand < m_Three2RateSidejoker)
        {
            return 9;
        }
        if (rand < m_Three1RateSidejoker)
        {
            return 10;
        }
        if (rand < m_Three10RateCenter3bar)
        {
            return 11;
        }
        if (rand < m_Three5RateCenter3bar)
        {
            return 12;
        }
        if (rand < m_Three3RateCenter3bar)
        {
            return 13;
        }
        if (rand < m_Three2RateCenter3bar)
        {
            return 14;
        }
        if (rand < m_Three1RateCenter3bar)
        {
            return 15;
        }
        if (rand < m_Three10RateSide3bar)
        {
            return 16;
        }
        if (rand < m_Three5RateSide3bar)
        {
            return 17;
        }
        if (rand < m_Three3RateSide3bar)
        {
            return 18;
        }
        if (rand < m_Three2RateSide3bar)
        {
            return 19;
        }
        if (rand < m_Three1RateSide3bar)
        {
            return 20;
        }
        if (rand < m_Three10RateCenter2bar)
        {
            return 21;
        }
        if (rand < m_Three5RateCenter2bar)
        {
            return 22;
        }
        if (rand < m_Three3RateCenter2bar)
        {
            return 23;
        }
        if (rand < m_Three2RateCenter2bar)
        {
            return 24;
        }
        if (rand < m_Three1RateCenter2bar)
        {
            return 25;
        }
        if (rand < m_Three10RateSide2bar)
        {
            return 26;
        }
        if (rand < m_Three5RateSide2bar)
        {
            return 27;
        }
        if (rand < m_Three3RateSide2bar)
        {
            return 28;
        }
        if (rand < m_Three2RateSide2bar)
        {
            return 29;
        }
        return 30;
    }
}
