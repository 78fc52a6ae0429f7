/*
 * Builds the slot scene in memory and returns its Logic with every inspector reference filled:
 * four reels of three items, the rows and winning lines taken from them, a three-reel mini slot,
 * effects, labels, inputs and the payout table. Build runs inside Engine.Step when a pending scene
 * loads, before that frame's Awake and Start. So everything set here, or set by the caller on the
 * returned Logic, is in place when they run. Components on inactive objects wait until their
 * object is activated.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Slot" scene, built in code as Unity would load it from the scene file: every object and inspector field
/// that the scripts read.
/// </summary>
public static class SlotScene
{
    /// <summary>
    /// Row names by item index, so First pairs with m_Item[0] of each reel.
    /// </summary>
    private static readonly string[] s_Rows = { "First", "Second", "Third" };

    // SlotPangConfirm's lines on each row, by the reels they take.
    private static readonly Dictionary<string, int[]> s_Lines = new Dictionary<string, int[]>
    {
        { "4Line", new[] { 0, 1, 2, 3 } },
        { "3Line1", new[] { 0, 1, 2 } },
        { "3Line2", new[] { 1, 2, 3 } },
        { "3Line3", new[] { 0, 1, 3 } },
        { "3Line4", new[] { 0, 2, 3 } },
        { "2Line1", new[] { 0, 1 } },
        { "2Line2", new[] { 2, 3 } },
    };

    public static Logic Build()
    {
        SlotSetter setter = Make<SlotSetter>("SlotSetter");
        // Each public Sprite field gets a blank sprite named after the field minus its first two
        // and last three characters: a name like m_BellSpr gives Bell. A name shorter than five
        // characters makes Substring throw.
        foreach (FieldInfo field in typeof(SlotSetter).GetFields())
            if (field.FieldType == typeof(Sprite))
                field.SetValue(setter, new Sprite { name = field.Name.Substring(2, field.Name.Length - 5) });

        SoundMgr sound = Make<SoundMgr>("SoundMgr");
        // Every public field of SoundMgr, whatever its type, is given an AudioSource on its own
        // object named after the field, with a clip of that name; SetValue throws for a field that
        // cannot hold one.
        foreach (FieldInfo field in typeof(SoundMgr).GetFields())
        {
            AudioSource source = Make<AudioSource>(field.Name);
            source.clip = new AudioClip { name = field.Name };
            field.SetValue(sound, source);
        }

        // Reel r stands at x = r * 200 (0 to 600), loops for 2 + 0.5 * r seconds and has 24 strip
        // images; its three items are indexed by row.
        Slot[] reels = new Slot[4];
        float[] loopTimes = { 2f, 2.5f, 3f, 3.5f };
        for (int r = 0; r < reels.Length; r++)
        {
            reels[r] = MakeSlot("Slot" + r, setter, r * 200f, loopTimes[r], 24);
            reels[r].m_Item = new[] { MakeItem("Item" + r + "_0"), MakeItem("Item" + r + "_1"), MakeItem("Item" + r + "_2") };
        }

        Logic logic = new GameObject("Logic").AddComponent<Logic>();
        logic.m_Slots = reels;
        // Each row takes the same item index across the four reels, so m_Slot2Item is m_Item[1] of
        // reels 0 to 3.
        logic.m_Slot1Item = Row(reels, 0, 0, 1, 2, 3);
        logic.m_Slot2Item = Row(reels, 1, 0, 1, 2, 3);
        logic.m_Slot3Item = Row(reels, 2, 0, 1, 2, 3);

        SlotPangConfirm confirm = Make<SlotPangConfirm>("SlotPangConfirm");
        // Each field name is m_ + row + key; for instance, m_Second3Line2 gets row 1 of reels 1, 2
        // and 3. All 21 names must exist on SlotPangConfirm, since GetField returns null for a
        // missing one and the SetValue call then throws.
        for (int row = 0; row < s_Rows.Length; row++)
            foreach (KeyValuePair<string, int[]> line in s_Lines)
                typeof(SlotPangConfirm).GetField("m_" + s_Rows[row] + line.Key).SetValue(confirm, Row(reels, row, line.Value));
        logic.m_Confirm = confirm;

        MiniSlot mini = Make<MiniSlot>("MiniSlot");
        // The mini slot sits at y = -1000, away from the main reels; its reels stand at x 0, 200
        // and 400, loop for 2, 2.5 and 3 seconds and have no strip images.
        mini.transform.position = new Vector3(0f, -1000f, 0f);
        mini.m_SlotPos = new GameObject("MiniSlotPos").transform;
        mini.m_Slots = new Slot[3];
        for (int m = 0; m < mini.m_Slots.Length; m++)
        {
            mini.m_Slots[m] = MakeSlot("MiniSlot" + m, setter, m * 200f, 2f + m * 0.5f, 0);
            // Only m_Item[0] exists on a mini reel; rows 1 and 2 are null.
            mini.m_Slots[m].m_Item = new[] { MakeItem("MiniItem" + m), null, null };
        }
        logic.m_Minislot = mini;

        // Each butterfly starts 600 to one side at y = 300 and heads for (0, 300); both wing
        // animators start disabled.
        logic.m_ButterflyLeft = MakeButterfly("ButterflyLeft", -600f);
        logic.m_ButterflyRight = MakeButterfly("ButterflyRight", 600f);

        GreenLineEft green = Make<GreenLineEft>("GreenLineEft");
        // The line animators sit on inactive objects, which ScreenView reports as off until
        // something activates them.
        green.m_FirstLineAni = Make<Animator>("FirstLine", false);
        green.m_SecondLineAni = Make<Animator>("SecondLine", false);
        green.m_ThirdLineAni = Make<Animator>("ThirdLine", false);
        logic.m_GreenLineEft = green;

        logic.m_ExampleEffectAni = Make<ExampleEvent>("ExampleEvent");
        logic.m_ExampleEffectAni.m_Ani = Make<Animator>("EffectAnimator");

        logic.m_Credits = Make<Credit>("Credit");
        logic.m_Credits.m_Text = Make<Text>("CreditText");
        logic.m_Scores = Make<Score>("Score");
        logic.m_Scores.m_ScoreText = Make<Text>("ScoreText");
        // PrizeScore's own object starts inactive, so its Awake and Start are held back; its label
        // lives on a separate active object.
        logic.m_PrizeScores = Make<PrizeScore>("PrizeScore", false);
        logic.m_PrizeScores.m_PrizeScoreText = Make<Text>("PrizeScoreText");

        logic.m_ComboRateBG = Make<ComboRate>("ComboRate");
        logic.m_ComboRateBG.m_ComboBg = Make<Image>("ComboBg");
        // One combo sprite per entry of logic.m_ComboRate, so that array must already exist once
        // AddComponent has constructed Logic.
        logic.m_ComboRateBG.m_ComboSpr = Sprites("Combo", logic.m_ComboRate.Length);

        logic.m_ShipBgEft = Make<ShipBgEft>("ShipBgEft", false);
        logic.m_ShipBgEft.m_BG = Make<Image>("ShipBg");
        logic.m_ShipBgEft.m_Sprite = Sprites("Ship", 4);
        logic.m_ShipBgEft.m_Time = 0.1f;

        logic.m_ChanceSet = Make<ChanceSetting>("ChanceSetting");
        logic.m_ChargeInput = Make<InputField>("ChargeInput");
        logic.m_StoreNumField = Make<InputField>("StoreNumField");
        logic.m_MachineNumField = Make<InputField>("MachineNumField");
        // These panels start hidden; Program's machine command refuses to act while
        // m_MachineSetObj is inactive.
        logic.m_MenuObj = new GameObject("Menu");
        logic.m_MenuObj.SetActive(false);
        logic.m_MachineSetObj = new GameObject("MachineSet");
        logic.m_MachineSetObj.SetActive(false);
        logic.m_DoubleDragonRandomBg = new GameObject("DoubleDragonRandomBg");
        logic.m_DoubleDragonRandomBg.SetActive(false);

        // Payout table: each m_4 value is above the m_3 value for the same symbol, and only cherry
        // has a two-symbol score.
        logic.m_2CherryScore = 500;
        logic.m_3BellScore = logic.m_3MangoScore = logic.m_3WatermelonScore = 1000;
        logic.m_3StarScore = logic.m_3CherryScore = 1500;
        logic.m_3StarRogoScore = 2000;
        logic.m_3Bar1Score = 3000;
        logic.m_3Bar2Score = 5000;
        logic.m_3Bar3Score = 7500;
        logic.m_3JokerScore = 10000;
        logic.m_3SevenScore = 30000;
        logic.m_4BellScore = logic.m_4MangoScore = logic.m_4WatermelonScore = 5000;
        logic.m_4StarScore = 7500;
        logic.m_4CherryScore = logic.m_4StarRogoScore = 10000;
        logic.m_4Bar1Score = 20000;
        logic.m_4Bar2Score = 30000;
        logic.m_4Bar3Score = 50000;
        logic.m_4JokerScore = 150000;
        logic.m_4SevenScore = 500000;

        // 한 판이 끝났을 때 루프가 두는 값으로 쉬는 상태에서 시작한다.
        logic.m_TargetEventCnt = -1;
        logic.m_MinislotCnt = -2;
        logic.m_LastSlot = SlotType.None;
        logic.m_EventList = new List<EventDats>();
        return logic;
    }

    /// <summary>
    /// The active flag is set before T is attached; with active false, Engine.Step holds back Awake
    /// and Start until the object is active.
    /// </summary>
    private static T Make<T>(string name, bool active = true) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A bare object used only as a position marker.
    /// </summary>
    private static Transform Point(string name, float x, float y)
    {
        Transform t = new GameObject(name).transform;
        t.position = new Vector3(x, y, 0f);
        return t;
    }

    private static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = name + i };
        return sprites;
    }

    /// <summary>
    /// Takes item row of each listed reel, in the order given, so the result has one entry per reel
    /// index.
    /// </summary>
    private static SlotItem[] Row(Slot[] reels, int row, params int[] reelIdx)
    {
        SlotItem[] items = new SlotItem[reelIdx.Length];
        for (int i = 0; i < reelIdx.Length; i++)
            items[i] = reels[reelIdx[i]].m_Item[row];
        return items;
    }

    // A reel: its strip images and a SlotMove whose strip loops down from its origin, glides to its stop and
    // bounces back up before the next spin.
    private static Slot MakeSlot(string name, SlotSetter setter, float x, float loopTime, int stripImages)
    {
        Slot slot = Make<Slot>(name);
        slot.m_SlotSetter = setter;
        slot.m_SlotImgs = new Image[stripImages];
        for (int i = 0; i < stripImages; i++)
            slot.m_SlotImgs[i] = Make<Image>(name + "Strip" + i);
        // An empty array rather than null.
        slot.m_ResultImgs = new Image[0];

        // The strip starts at its own transform (x, 0); stop and final stop both lie at y = -600,
        // and the bounce point lies 40 above at -560.
        SlotMove move = Make<SlotMove>(name + "Move");
        move.transform.position = new Vector3(x, 0f, 0f);
        move.m_SrcTF = move.transform;
        move.m_DstTF = Point(name + "Dst", x, -600f);
        move.m_FinalDstTF = Point(name + "FinalDst", x, -600f);
        move.m_BounceTF = Point(name + "Bounce", x, -560f);
        move.m_DstTime = 0.5f;
        move.m_LoopTime = loopTime;
        slot.m_SlotMoves = move;
        return slot;
    }

    private static SlotItem MakeItem(string name)
    {
        SlotItem item = Make<SlotItem>(name);
        // The image shares the item's object, while the prize effect gets its own inactive object
        // carrying the animator.
        item.m_Img = item.gameObject.AddComponent<Image>();
        item.m_Eft = Make<SlotPrizeEft>(name + "Eft", false);
        item.m_Eft.m_Animator = item.m_Eft.gameObject.AddComponent<Animator>();
        return item;
    }

    private static Butterfly MakeButterfly(string name, float x)
    {
        Butterfly butterfly = Make<Butterfly>(name);
        butterfly.transform.position = new Vector3(x, 300f, 0f);
        butterfly.m_DstTf = Point(name + "Dst", 0f, 300f);
        butterfly.m_Ani = new[] { Make<Animator>(name + "Wing0"), Make<Animator>(name + "Wing1") };
        butterfly.m_Ani[0].enabled = butterfly.m_Ani[1].enabled = false;
        return butterfly;
    }
}
