/*
 * Runs a four-reel, three-line slot machine as one endless coroutine. Each pass charges 300
 * credit, lays out the reels, and sometimes plants a scripted outcome before the reels spin. A
 * planted outcome comes either from ChanceSetting draws or from the first server event in
 * m_EventList. Setup methods arm flags, countdowns and a mini-slot count in shared public fields,
 * and later spins of the loop consume them. Prizes collect in m_UpScoreReserve from FourSlot,
 * ThreeSlot, TwoSlot and MiniSlotCor, then ChangeScore counts them into m_Score. Every server call
 * goes through ServerRequest, which adds the store and machine numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using SJUtil;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

/// <summary>
/// One instance, reached through the singleton base, owns credit, score, event state and all reel
/// handling; almost every field is public and shared by the methods below.
/// </summary>
public class Logic : SJUtil.SJUtilObjectSingletone<Logic>
{
    /// <summary>
    /// Spendable balance; the loop takes 300 per spin and SetCreditText saves it under "Credit".
    /// </summary>
    public int m_Credit;
    /// <summary>
    /// Accumulated winnings; ChangeScore raises it and saves it under "Score", and OutScore sets it
    /// to 0.
    /// </summary>
    public int m_Score;

    public Slot[] m_Slots;

    public SlotItem[] m_Slot1Item;
    public SlotItem[] m_Slot2Item;
    public SlotItem[] m_Slot3Item;

    /// <summary>
    /// Turns the reel layout into confirm indices per line and gives back the items that make up a
    /// result through GetConfirmItem.
    /// </summary>
    public SlotPangConfirm m_Confirm;
    public GreenLineEft m_GreenLineEft;

    public Butterfly m_ButterflyLeft;
    public Butterfly m_ButterflyRight;

    public Credit m_Credits;
    public Score m_Scores;
    public PrizeScore m_PrizeScores;
    public ExampleEvent m_ExampleEffectAni;
    public ComboRate m_ComboRateBG;
    public InputField m_ChargeInput;
    public ShipBgEft m_ShipBgEft;

    public MiniSlot m_Minislot;

    public ChanceSetting m_ChanceSet;
    public GameObject m_DoubleDragonRandomBg;


    /// <summary>
    /// Base prize for two cherries; TwoSlot only multiplies it by the combo rate.
    /// </summary>
    public int m_2CherryScore;

    /// <summary>
    /// Base prizes for three of a kind; ThreeSlot halves them except on confirm indices 10 and 11.
    /// </summary>
    public int m_3Bar1Score;
    public int m_3Bar2Score;
    public int m_3Bar3Score;
    public int m_3BellScore;
    public int m_3CherryScore;
    public int m_3JokerScore;
    public int m_3MangoScore;
    public int m_3SevenScore;
    public int m_3StarScore;
    public int m_3StarRogoScore;
    public int m_3WatermelonScore;

    /// <summary>
    /// Base prizes for four of a kind; FourSlot halves them except on confirm index 9.
    /// </summary>
    public int m_4Bar1Score;
    public int m_4Bar2Score;
    public int m_4Bar3Score;
    public int m_4BellScore;
    public int m_4CherryScore;
    public int m_4JokerScore;
    public int m_4MangoScore;
    public int m_4SevenScore;
    public int m_4StarScore;
    public int m_4StarRogoScore;
    public int m_4WatermelonScore;

    /// <summary>
    /// Index into m_ComboRate; it rises after each winning spin, is capped at the last index, and
    /// drops to 0 after a losing spin.
    /// </summary>
    public int m_NowCombo;

    /// <summary>
    /// Prize gathered during the current spin, including mini-slot wins; ChangeScore moves it into
    /// m_Score and sets it back to 0.
    /// </summary>
    public int m_UpScoreReserve;


    /// <summary>
    /// Server events; only element 0 is ever read, GetEventDat adds to it, and the end of an event
    /// clears the whole list.
    /// </summary>
    public List<EventDats> m_EventList;
    /// <summary>
    /// Holds the three confirm indices of the current spin, one per line, and is cleared and
    /// refilled twice in each spin.
    /// </summary>
    public List<int> m_DangchumList = new List<int>();

    /// <summary>
    /// A target event is the ship (Starrogo) four; m_TargetEventCnt counts spins down, and
    /// CheckTargetEvent resolves the event once it reaches -1.
    /// </summary>
    public bool m_IsTargetEventOn;
    public int m_TargetEventCnt;

    /// <summary>
    /// After a cherry four, m_AfterCherry4EventCnt is the wait before AfterCherryEventSet arms the
    /// event. m_AfterCherry4EventRate is then the number of spins, low prizes included, before a
    /// four of m_AfterCherry4EventTypeSlot is planted.
    /// </summary>
    public int m_AfterCherry4EventCnt;
    public int m_AfterCherry4EventRate;
    public int m_AfterCherry4EventType;
    public int m_AfterCherry4EventTypeCnt;
    public SlotType m_AfterCherry4EventTypeSlot;
    public bool m_IsAfterCherryEvent;

    /// <summary>
    /// Spins left after SetBBANGGUCherry planted its cherries; at 0 ChanceSetting may start a
    /// double dragon, whose later four uses m_AfterCherryDragonEventRate and
    /// m_AfterBBangCherryEventTypeSlot.
    /// </summary>
    public int m_AfterBbangguCherryCnt;
    public int m_AfterCherryDragonEventRate;
    public int m_AfterDoubleDragonEventType;
    public SlotType m_AfterBBangCherryEventTypeSlot;
    public bool m_IsAfterBbangguCherryEventOn;

    public bool m_DoubleDragonEventOn;
    public int m_DoubleDragonCnt;
    public bool m_IsDoubleDragonEventOn;


    /// <summary>
    /// Normal events chosen by ChanceSetting with no server event; the rate counts spins down to a
    /// planted four (CheckNormal4) or three (CheckNormal3).
    /// </summary>
    public bool m_IsNormal4Event;
    public int m_AfterNormal4EventRate;
    public SlotType m_AfterNormal4EventSlot;

    public bool m_IsNormal3Event;
    public int m_AfterNormal3EventRate;
    public SlotType m_AfterNormal3EventSlot;

    public bool m_IsEventDragon;

    /// <summary>
    /// Server event type 3: the ship and cherry path, whose rate, line, mini-slot count and slot
    /// type come from the server instead of the local tables.
    /// </summary>
    public bool m_IsEventFire;
    public int m_EventFireRate;
    public int m_EventFireMiniSlot;
    public int m_EventFireLine;
    public SlotType m_EventFireSlot = SlotType.None;

    /// <summary>
    /// Server event type 2: a double dragon driven by server values; the ReslotDang flag makes the
    /// next re-spin complete a line.
    /// </summary>
    public bool m_IsEventDoubleDragon;
    public bool m_IsEventDOubleDragonReslotDang;
    public int m_EventDoubleDragonRate;
    public int m_EventDoubleDragonMiniSlot;
    public int m_EventDoubleDragonLine;
    public SlotType m_EventDoubleDragonSlot = SlotType.None;

    /// <summary>
    /// Server event type 7: a plain countdown to a four with server-chosen line, mini-slot count
    /// and slot type.
    /// </summary>
    public bool m_IsEventServerNormal;
    public int m_EventServerNormalRate;
    public int m_EventServerNormalMiniSlot;
    public int m_EventServerNormalLine;
    public SlotType m_EventServerNormalSlot = SlotType.None;


    /// <summary>
    /// Symbol reported with the next result; FourSlot, ThreeSlot and TwoSlot never overwrite a
    /// Seven, so a Seven stays until ChangeScore resets it to None.
    /// </summary>
    public SlotType m_LastSlot;
    public bool m_IsCombo;
    /// <summary>
    /// Prize multipliers picked by m_NowCombo: the first win of a streak pays ×1, then ×2, ×3, ×5,
    /// and ×10 from the fifth win on.
    /// </summary>
    public int[] m_ComboRate = { 1, 2, 3, 5, 10 };

    /// <summary>
    /// -2 means no mini-slot is pending and 100 means the event ends with no mini-slot. Any value n
    /// from -1 up gives n+1 winning mini spins in MiniSlotCor, so 0 gives one and -1 gives none.
    /// </summary>
    public int m_MinislotCnt = -2;
    public int m_EventLine = -1;

    /// <summary>
    /// Line of the last scored four; MiniSlotCor pays the full mini-slot score only when this is 1
    /// and half otherwise.
    /// </summary>
    public int m_4LineIdx = -1;

    public Text m_MachineInfo;

    /// <summary>
    /// Counts passes of the loop, including the idle frames spent waiting for credit, so it can
    /// exceed the number of spins.
    /// </summary>
    public int m_GameCnt;
    /// <summary>
    /// While false, SetNoCherry breaks cherry fours, and a cherry four that still lands turns on
    /// the after-bbanggu flag instead of the Fire effect.
    /// </summary>
    public bool m_IsPossibleFire;
    public bool m_IsPossibleBbangguCherry;

    /// <summary>
    /// Sent with every server request; Awake loads them and SetMachine replaces them from the input
    /// fields.
    /// </summary>
    public string m_MachineNum = string.Empty;
    public string m_StoreNum = string.Empty;

    public bool SetttCherry;


    public InputField m_StoreNumField;
    public InputField m_MachineNumField;


    public GameObject m_MenuObj;
    public GameObject m_MachineSetObj;

    /// <summary>
    /// Symbol of the last four; it picks the effect shown after the spin and is reset to None
    /// there.
    /// </summary>
    public SlotType m_FourSlotEvtType = SlotType.None;

    /// <summary>
    /// True while a prize count-up runs; OnMenuBtn refuses to open the menu in that time.
    /// </summary>
    public bool m_IsChangeScore;

    /// <summary>
    /// Set by the first OnExit so a second exit request does not start another ExitCor.
    /// </summary>
    public bool m_IsExit;

    /// <summary>
    /// Base address that ServerRequest puts in front of every call name.
    /// </summary>
    public string m_ServerUrl;

    private void Awake()
    {

        // Both numbers default to "1" until SetMachine stores what was entered.
        m_MachineNum = PlayerPrefs.GetString("MachineNum", "1");
        m_StoreNum = PlayerPrefs.GetString("StoreNum", "1");

        // 기계 설정(SetMachine) 전의 첫 시작은 설정 창을 띄우고, 게임 루프는 SetMachine이 시작한다.
        if (PlayerPrefs.GetInt("IsFirst1231", 1) == 0)
            StartCoroutine(LogicCorutine());
        else
            m_MachineSetObj.SetActive(true);

        // "Credit" is written as 10000 before it is read back, so every start begins with 10000
        // credit, while the saved score is kept.
        PlayerPrefs.SetInt("Credit", 10000);
        m_Credit = PlayerPrefs.GetInt("Credit", 0);
        m_Score = PlayerPrefs.GetInt("Score", 0);

        // Shows the loaded values at once, before the first spin changes anything.
        m_Credits.SetText(m_Credit);
        m_Scores.SetText(m_Score);
    }

    public void SetMachine()
    {
        // Marks the machine as set up, so the next Awake starts the loop without showing the setup
        // window.
        PlayerPrefs.SetInt("IsFirst1231", 0);

        m_StoreNum = m_StoreNumField.text;
        m_MachineNum = m_MachineNumField.text;

        PlayerPrefs.SetString("MachineNum", m_MachineNum);
        PlayerPrefs.SetString("StoreNum", m_StoreNum);

        m_MachineSetObj.SetActive(false);
        // The login request and the game loop start side by side; the loop does not wait for the
        // login reply.
        StartCoroutine(LoginRegist(true));
        StartCoroutine(LogicCorutine());


    }

    /// <summary>
    /// Opening the menu sets Time.timeScale to 0, which stalls every WaitForSeconds step and makes
    /// Time.deltaTime 0, so the loop and count-ups freeze until CloseMenu restores 1.
    /// </summary>
    public void OnMenuBtn()
    {
        if (!m_IsChangeScore)
        {
            m_MenuObj.SetActive(true);
            Time.timeScale = 0;
        }
    }

    public void CloseMenu()
    {
        m_MenuObj.SetActive(false);
        Time.timeScale = 1;
    }

    private void OnApplicationQuit()
    {

    }

    /// <summary>
    /// The flag lets only the first call through; later calls do nothing while ExitCor runs.
    /// </summary>
    public void OnExit()
    {
        if (!m_IsExit)
        {
            m_IsExit = true;
            StartCoroutine(ExitCor());
        }
    }

    /// <summary>
    /// Clears score and saved credit through OutScore before the application quits.
    /// </summary>
    public IEnumerator ExitCor()
    {
        yield return OutScore();

        Application.Quit();
    }

    public void MenuCharge()
    {
        // Empty or non-numeric input charges nothing.
        int money;
        if (int.TryParse(m_ChargeInput.text, out money))
            OnCharge(money);
    }

    /// <summary>
    /// Adds the amount with no bounds check, so a negative amount lowers the credit; SetCreditText
    /// then saves and shows it.
    /// </summary>
    public void OnCharge(int money)
    {
        m_Credit += money;
        SetCreditText(m_Credit);
    }

    /// <summary>
    /// Every frame turns the ship background off unless a target event is running, so the effect
    /// FourSlot turns on for a Starrogo four lasts only while m_IsTargetEventOn stays true.
    /// </summary>
    private void Update()
    {
        if (!m_IsTargetEventOn)
            m_ShipBgEft.OnEft(false);
    }

    void OnApplicationPause(bool pause)
    {

    }


    /// <summary>
    /// One pass is one spin. It charges credit, may start an event, advances every countdown and
    /// plants outcomes, spins, may re-spin one reel, then scores the lines. After that it shows
    /// effects, may run the mini-slot, counts the prize into the score, updates the combo and
    /// reports status to the server. The order matters because planting must finish before
    /// LoopSlots, and scoring must read the layout left after the re-spin.
    /// </summary>
    public IEnumerator LogicCorutine()
    {
        while (true)
        {

            // Runs before the credit check, so idle frames are counted too.
            m_GameCnt++;
            // Clears the after-bbanggu flag once its countdown is used up, so the idle check below
            // can start a new event.
            if (m_AfterBbangguCherryCnt <= 0)
                m_IsAfterBbangguCherryEventOn = false;
            // Below a spin's 300 credit, the loop idles one frame at a time and spends nothing.
            if (m_Credit < 300)
            {
                yield return null;
                continue;
            }
            // A spin costs 300.
            m_Credit -= 300;
            SetCreditText(m_Credit);
            // A fresh random layout is set first; every later planting step overwrites items of
            // this layout.
            SetSlotImgs();


            // A new event is only chosen on a fully idle spin: no countdown, no combo, no local or
            // server event, and no target count left.
            if (!m_IsTargetEventOn
                && m_AfterCherry4EventCnt == 0
                && m_AfterBbangguCherryCnt == 0
                && !m_IsAfterCherryEvent
                && !m_IsAfterBbangguCherryEventOn
                && m_NowCombo == 0
                && !m_IsNormal4Event
                && !m_DoubleDragonEventOn
                && !m_IsEventDoubleDragon
                && !m_IsEventFire
                && !m_IsCombo
                && m_TargetEventCnt == -1
                && !m_IsEventServerNormal)
            {

                // With no server event, ChanceSetting decides in turn: a target (ship) event, else
                // a normal four, else a normal three; if all draws fail, the spin stays fully
                // random.
                if (m_EventList.Count == 0)
                {
                    if (m_EventList.Count == 0)
                    {
                        if (m_ChanceSet.GetTargetRand())
                        {
                            if (!m_IsTargetEventOn)
                            {
                                // Plants a Starrogo four on this very spin and starts the count
                                // that CheckTargetEvent runs down. For example, a count of 2
                                // becomes 1 on this spin, 0 on the next, and -1 on the spin after
                                // that, when the event resolves.
                                SetShip();
                                m_TargetEventCnt = m_ChanceSet.GetTargetCnt();
                            }

                            m_IsTargetEventOn = true;
                        }
                        else
                        {
                            m_IsNormal4Event = m_ChanceSet.GetNormalFourslotEvent();

                            if (m_IsNormal4Event)
                                AfterNormal4EventSet();
                            else
                            {
                                m_IsNormal3Event = m_ChanceSet.GetIsNormal3Slot();
                                if (m_IsNormal3Event)
                                    AfterNormal3EventSet();
                            }

                        }

                    }
                    else
                    {
                        yield return CallEventSet();
                    }

                }
                else
                {
                    // A pending server event is applied by CallEventSet, which reads only
                    // m_EventList[0].
                    yield return CallEventSet();
                }
            }

            // Normal events tick here, so the spin that starts an event also uses up its first
            // count.
            CheckNormal4();
            CheckNormal3();

            // Stays -1 unless CheckTargetEvent planted bbanggu cherries on this spin; the re-spin
            // choice below depends on it.
            int bbangguCherryPos = -1;
            // While the bbanggu countdown runs, CheckTargetEvent is skipped. When the countdown
            // hits 0, ChanceSetting may plant a Seven four and start a double-dragon count; either
            // way the flag and the random background are cleared.
            if (m_AfterBbangguCherryCnt > 0)
            {
                m_AfterBbangguCherryCnt--;
                if (m_AfterBbangguCherryCnt <= 0)
                {
                    if (m_ChanceSet.GetIsCherryDoubleDragon())
                    {
                        SetFourSlot(SlotType.Seven);
                        m_DoubleDragonEventOn = true;
                        m_DoubleDragonCnt = m_ChanceSet.GetDoubleDragonCnt();
                    }
                    m_IsAfterBbangguCherryEventOn = false;


                    m_DoubleDragonRandomBg.gameObject.SetActive(false);
                }
            }
            else
            {
                bbangguCherryPos = CheckTargetEvent();
            }

            // When the double-dragon count reaches 0 during a combo it is raised back to 1, so
            // AfterDoubleDragonEventSet only runs on a spin that starts with no combo.
            if (m_DoubleDragonCnt > 0)
            {
                m_DoubleDragonCnt--;
                if (m_DoubleDragonCnt == 0)
                {
                    if (m_IsCombo)
                        m_DoubleDragonCnt++;
                    else
                        AfterDoubleDragonEventSet();
                }
            }

            // AfterCherryEventSet runs on each counted spin, but it acts only once the count has
            // just reached 0.
            if (m_AfterCherry4EventCnt > 0)
            {
                m_AfterCherry4EventCnt--;
                AfterCherryEventSet();
            }

            // Each spin lowers the rate by one and plants a low prize while the result is above 0;
            // the spin that reaches 0 plants the four instead. A rate of 3 gives low, low, four.
            // While the rate stays 0 and the flag stays set, each spin plants the four again,
            // until the mini-slot block below clears the flag.
            if (m_IsAfterCherryEvent)
            {
                if (m_AfterCherry4EventRate > 0)
                {
                    m_AfterCherry4EventRate--;

                    if (m_AfterCherry4EventRate != 0)
                        SetLowScorePrize();
                }
                if (m_AfterCherry4EventRate == 0)
                {
                    SetFourSlot(m_AfterCherry4EventTypeSlot);
                }
            }
            // Same countdown as the after-cherry event, but it only starts once the double-dragon
            // count has run out.
            if (m_DoubleDragonEventOn || m_IsEventDoubleDragon)
            {
                if (m_DoubleDragonCnt <= 0)
                {
                    if (m_AfterCherryDragonEventRate > 0)
                    {
                        m_AfterCherryDragonEventRate--;

                        if (m_AfterCherryDragonEventRate != 0)
                            SetLowScorePrize();
                    }
                    if (m_AfterCherryDragonEventRate == 0)
                    {
                        SetFourSlot(m_AfterBBangCherryEventTypeSlot);
                    }
                }

            }

            // The server line and mini-slot count are copied in just before planting, because
            // SetFourSlot reads m_EventLine and the mini-slot block reads m_MinislotCnt.
            if (m_IsEventServerNormal)
            {
                if (m_EventServerNormalRate > 0)
                {
                    m_EventServerNormalRate--;

                    if (m_EventServerNormalRate != 0)
                        SetLowScorePrize();
                }
                if (m_EventServerNormalRate == 0)
                {
                    m_EventLine = m_EventServerNormalLine;
                    m_MinislotCnt = m_EventServerNormalMiniSlot;
                    SetFourSlot(m_EventServerNormalSlot);
                }
            }


            // Reads the planned layout per line; SetNoCherry then breaks any cherry four while
            // fire is not possible.
            m_DangchumList.Add(m_Confirm.ConfirmFirstLine());
            m_DangchumList.Add(m_Confirm.ConfirmSecondLine());
            m_DangchumList.Add(m_Confirm.ConfirmThirdLine());
            for (int a = 0; a < m_DangchumList.Count; a++)
            {
                SetNoCherry(m_DangchumList[a]);
            }


            // The reels spin, then the loop holds for one second before the re-spin decision.
            yield return LoopSlots();
            yield return new WaitForSeconds(1f);

            // Only confirm indices 2–5, 10–13 and 18–21 can lead to a re-spin of one reel.
            List<int> resSlotList = new List<int>();
            for (int a = 0; a < m_DangchumList.Count; a++)
            {
                if (GetReSlotIdx(m_DangchumList[a]))
                {
                    resSlotList.Add(m_DangchumList[a]);
                }
            }
            // With several candidates, every pair of symbol types is compared; Seven and Cherry
            // take precedence in the rules below, and the last pair that matches decides. The
            // result is a position in resSlotList, which is turned into a confirm index below.
            int reslotIdx = 0;
            if (resSlotList.Count > 1)
            {
                List<SlotItem> confirmList = new List<SlotItem>();
                for (int a = 0; a < resSlotList.Count; a++)
                {
                    confirmList.Add(m_Confirm.GetConfirmItem(resSlotList[a])[0]);
                }

                for (int a = 0; a < confirmList.Count; a++)
                {
                    for (int b = 0; b < confirmList.Count; b++)
                    {
                        if (confirmList[a].GetInfo().m_Type < confirmList[b].GetInfo().m_Type)
                        {
                            if (confirmList[b].GetInfo().m_Type == SlotType.Seven || confirmList[b].GetInfo().m_Type == SlotType.Cherry)
                            {
                                if (confirmList[b].GetInfo().m_Type == SlotType.Seven && confirmList[a].GetInfo().m_Type == SlotType.Cherry)
                                {
                                    reslotIdx = b;
                                }
                                else if (confirmList[a].GetInfo().m_Type == SlotType.Seven && confirmList[b].GetInfo().m_Type == SlotType.Cherry)
                                {
                                    reslotIdx = a;
                                }
                                else
                                {
                                    reslotIdx = b;
                                }
                            }
                            else
                            {
                                reslotIdx = a;
                            }
                        }
                    }
                }
            }

            // A server double-dragon re-spin or a bbanggu re-spin always completes the line;
            // otherwise NoDangchumReSlot decides whether the re-spin only teases or also
            // completes.
            if (resSlotList.Count != 0)
            {
                reslotIdx = resSlotList[reslotIdx];

                if (m_IsEventDOubleDragonReslotDang)
                {
                    yield return ReSlotDangchum(reslotIdx);
                    m_IsEventDOubleDragonReslotDang = false;
                }
                else if (bbangguCherryPos != -1)
                {
                    yield return ReSlotDangchum(reslotIdx);
                    m_ShipBgEft.OnEft(false);
                    m_DoubleDragonRandomBg.gameObject.SetActive(true);
                }
                else
                {
                    yield return NoDangchumReSlot(reslotIdx);
                }
            }
            // Reads the layout again after the re-spin, so scoring sees the final reels.
            m_DangchumList.Clear();
            m_DangchumList.Add(m_Confirm.LastConfirmFirstLine());
            m_DangchumList.Add(m_Confirm.LastConfirmSecondLine());
            m_DangchumList.Add(m_Confirm.LastConfirmThirdLine());

            SlotItem[] itemList = null;

            bool isDangchum = false;
            for (int i = 0; i < m_DangchumList.Count; i++)
            {
                // Each line's confirm indices sit in a block of eight: line 0 uses 1–7, line 1
                // uses 9–15 and line 2 uses 17–23. So index < 8 + 8*i means line i scored. For
                // example, 10 < 16 is a win on line 1, while 8, 16 and 24 mean no win.
                if (m_DangchumList[i] < 8 + (i * 8))
                {
                    m_GreenLineEft.OnoffLineEft(i, true);
                    isDangchum = true;

                }
                itemList = m_Confirm.GetConfirmItem(m_DangchumList[i]);
                OnEft(itemList);
            }
            // A win plays the win sound twice, 1.1 seconds apart; a losing spin only waits half a
            // second.
            if (isDangchum)
            {
                SoundMgr.Instance.PlayDangchumsound();
                yield return new WaitForSeconds(1.1f);
                SoundMgr.Instance.PlayDangchumsound();
                yield return new WaitForSeconds(1.1f);
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }


            // Each line is scored in order 0, 1, 2, and each one adds to m_UpScoreReserve with the
            // combo rate of this spin.
            for (int i = 0; i < m_DangchumList.Count; i++)
            {
                yield return DangchumEventConfirm(m_DangchumList[i]);
            }

            // Reserves of 500000 or more get three thunder effects before the effect of the four's
            // symbol.
            if (m_UpScoreReserve > 0)
            {
                m_PrizeScores.SetOnText(m_UpScoreReserve);
                if (m_UpScoreReserve >= 5000 * 100)
                {
                    m_PrizeScores.SetOnText(m_UpScoreReserve);
                    yield return m_ExampleEffectAni.Thunder();
                    yield return m_ExampleEffectAni.Thunder();
                    yield return m_ExampleEffectAni.Thunder();
                }

                switch (m_FourSlotEvtType)
                {
                    case SlotType.Bar1:
                    case SlotType.Bar2:
                        m_PrizeScores.SetOnText(m_UpScoreReserve);
                        yield return m_ExampleEffectAni.BarEvent();
                        break;
                    case SlotType.Bar3:
                        yield return m_ExampleEffectAni.BarEvent();
                        break;
                    case SlotType.Joker:
                        yield return m_ExampleEffectAni.Joker();
                        break;
                }
                m_FourSlotEvtType = SlotType.None;
                yield return new WaitForSeconds(1);
            }

            // The mini-slot block only runs when a count is pending and every event countdown has
            // finished, so a planted four gets its mini spins after the spin that scored it.
            if (m_MinislotCnt > -2
                && m_AfterCherryDragonEventRate <= 0
                && m_AfterNormal4EventRate <= 0
                && m_AfterCherry4EventRate <= 0
                && m_EventServerNormalRate <= 0)
            {
                // A count of 100 ends the running events with no mini spins; server event flags
                // also empty m_EventList.
                if (m_MinislotCnt == 100)
                {
                    if (m_IsNormal4Event)
                    {
                        m_IsNormal4Event = false;
                    }
                    if (m_DoubleDragonEventOn)
                    {
                        m_DoubleDragonEventOn = false;
                    }
                    if (m_IsAfterCherryEvent)
                    {
                        m_IsAfterCherryEvent = false;
                    }
                    if (m_IsEventFire)
                    {
                        m_IsEventFire = false;
                        m_EventList.Clear();
                    }
                    if (m_IsEventDoubleDragon)
                    {
                        m_IsEventDoubleDragon = false;
                        m_EventList.Clear();
                    }
                    if (m_IsEventServerNormal)
                    {
                        m_IsEventServerNormal = false;
                        m_EventList.Clear();
                    }
                }
                else
                {
                    // Each active event hands over its slot type and is ended. When several are
                    // active, the later check wins, so a server normal event overrides the others.
                    // A None type makes MiniSlotCor fall back to m_LastSlot.
                    SlotType slot = SlotType.None;
                    if (m_IsNormal4Event)
                    {
                        slot = m_AfterNormal4EventSlot;
                        m_AfterNormal4EventSlot = SlotType.None;
                        m_IsNormal4Event = false;
                    }
                    if (m_IsAfterCherryEvent)
                    {
                        m_IsAfterCherryEvent = false;
                        slot = m_AfterCherry4EventTypeSlot;
                        m_AfterCherry4EventTypeSlot = SlotType.None;
                    }
                    if (m_DoubleDragonEventOn)
                    {
                        slot = m_AfterBBangCherryEventTypeSlot;
                        m_AfterBBangCherryEventTypeSlot = SlotType.None;
                        m_DoubleDragonEventOn = false;
                    }
                    if (m_IsEventDoubleDragon)
                    {
                        slot = m_EventDoubleDragonSlot;
                        m_EventDoubleDragonSlot = SlotType.None;
                        m_IsEventDoubleDragon = false;
                        m_EventList.Clear();
                    }
                    if (m_IsEventFire)
                    {
                        m_IsEventFire = false;
                        m_EventList.Clear();
                    }

                    if (m_IsEventServerNormal)
                    {
                        slot = m_EventServerNormalSlot;
                        m_EventServerNormalSlot = SlotType.None;
                        m_IsEventServerNormal = false;
                        m_EventList.Clear();
                    }

                    yield return MiniSlotCor(slot, m_4LineIdx);
                }


                // Resets the count so this block does not run again until an event sets it.
                m_MinislotCnt = -2;
                m_Minislot.ReturnPos();
            }


            // Only a spin with a prize counts it into the score and sends the result.
            if (m_UpScoreReserve > 0)
            {
                yield return ChangeScore(m_UpScoreReserve);
            }


            // The combo changes after scoring, so the first win pays ×1 and the fourth win in a
            // row pays ×5. The index stays at 4 for any longer streak.
            m_DangchumList.Clear();
            if (isDangchum)
            {
                m_NowCombo++;
                m_IsCombo = true;
                if (m_NowCombo >= m_ComboRate.Length)
                {
                    m_NowCombo = m_ComboRate.Length - 1;
                }
            }
            else
            {
                m_NowCombo = 0;
                m_IsCombo = false;
            }

            for (int i = 0; i < 3; i++)
            {
                m_GreenLineEft.OnoffLineEft(i, false);
            }

            for (int i = 0; i < m_Slot1Item.Length; i++)
            {
                m_Slot1Item[i].OffEft();
                m_Slot2Item[i].OffEft();
                m_Slot3Item[i].OffEft();
            }

            m_ComboRateBG.SetComboImg(m_NowCombo);

            // When fully idle, the machine reports status 0 and asks for a new server event if
            // none is queued; otherwise it reports 1. A queued event also reports 1, so a freshly
            // fetched event is announced at once.
            if (!m_IsTargetEventOn
                && m_AfterCherry4EventCnt == 0
                && m_AfterBbangguCherryCnt == 0
                && !m_IsAfterCherryEvent
                && !m_IsAfterBbangguCherryEventOn
                && m_NowCombo == 0
                && !m_IsNormal4Event
                && !m_DoubleDragonEventOn
                && !m_IsEventDoubleDragon
                && !m_IsEventFire
                && !m_IsCombo
                && m_TargetEventCnt <= -1
                && !m_IsEventServerNormal)
            {
                yield return SetEventStatus(false);
                if (m_EventList.Count == 0)
                {
                    yield return GetEventDat();
                }
            }
            else
            {
                yield return SetEventStatus(true);
            }

            if (m_EventList.Count != 0)
            {
                yield return SetEventStatus(true);
            }

            // Bounces the reels only when the next spin can be paid for.
            if (m_Credit >= 300)
            {
                yield return BounceSlots();
            }
        }
    }

    /// <summary>
    /// The count-up lasts 2 seconds, or 4 above 10000, 6 above 50000 and 15 above 100000. A prize
    /// of 10000 or less is halved before counting: a reserve of 8000 adds 4000 to the score over 2
    /// seconds, while 20000 adds all 20000 over 4 seconds.
    /// </summary>
    public IEnumerator ChangeScore(float prizeScore)
    {
        m_IsChangeScore = true;
        float ScoreTime = 2;
        if (prizeScore > 10000)
        {
            ScoreTime = 4;
        }
        if (prizeScore > 50000)
        {
            ScoreTime = 6;
        }
        if (prizeScore > 100000)
        {
            ScoreTime = 15;
        }
        float useTime = 0;
        int score = m_Score;
        float usePirzeScore = prizeScore;
        if (prizeScore <= 10000)
        {
            prizeScore /= 2;
        }
        m_Scores.SetText(m_Score);
        yield return new WaitForSeconds(2);

        SoundMgr.Instance.ScoreSound(true);
        // Each frame sets the score to start plus prize times elapsed share and counts the shown
        // prize down. The share is clamped at 1, so the last frame adds exactly the prize,
        // truncated to int.
        while (useTime < ScoreTime)
        {

            useTime += Time.deltaTime;
            if (useTime > ScoreTime)
            {
                useTime = ScoreTime;
            }
            float per = useTime / ScoreTime;

            m_Score = score + ((int)(prizeScore * per));

            usePirzeScore = (int)((prizeScore - (prizeScore * per)));
            m_PrizeScores.SetOnText((int)usePirzeScore);
            m_Scores.SetText(m_Score);
            yield return null;

        }
        // The reserve is emptied before the result is sent, and the value sent is the possibly
        // halved prize.
        m_UpScoreReserve = 0;
        yield return new WaitForSeconds(0.3f);
        m_PrizeScores.OffText();


        SoundMgr.Instance.ScoreSound(false);
        PlayerPrefs.SetInt("Score", m_Score);
        yield return SlotResultSend(m_LastSlot, (int)prizeScore); //정보전송 

        m_LastSlot = SlotType.None;
        m_IsChangeScore = false;


    }

    /// <summary>
    /// Counts the shown prize up from the current reserve by prizeScore, with the same duration
    /// thresholds as ChangeScore. It never changes the reserve; MiniSlotCor adds the mini-slot
    /// score itself afterwards.
    /// </summary>
    public IEnumerator MinislotPrizeScoreEft(int prizeScore)
    {
        m_IsChangeScore = true;
        float ScoreTime = 2;
        float UseTime = 0;

        if (prizeScore > 10000)
        {
            ScoreTime = 4;
        }
        if (prizeScore > 50000)
        {
            ScoreTime = 6;
        }
        if (prizeScore > 100000)
        {
            ScoreTime = 15;
        }
        int targetScore = prizeScore;
        int useScore = m_UpScoreReserve;

        SoundMgr.Instance.ScoreSound(true);
        while (UseTime < ScoreTime)
        {
            UseTime += Time.deltaTime;
            if (UseTime > ScoreTime)
            {
                UseTime = ScoreTime;
            }
            float per = UseTime / ScoreTime;
            useScore = (int)((m_UpScoreReserve) + (targetScore * per));
            m_PrizeScores.SetOnText(useScore);
            yield return null;
        }
        SoundMgr.Instance.ScoreSound(false);
        m_IsChangeScore = false;
        yield return new WaitForSeconds(1);

    }

    public IEnumerator ReSlotDangchum(int dangchumidx)
    {
        switch (dangchumidx)
        {
            case 2:
                yield return ReslotDangchumSet(3, 0, 0);
                break;
            case 10:
                yield return ReslotDangchumSet(3, 1, 0);
                break;
            case 18:
                yield return ReslotDangchumSet(3, 2, 0);
                break;
            case 3:
                yield return ReslotDangchumSet(0, 0, 3);
                break;
            case 11:
                yield return ReslotDangchumSet(0, 1, 3);
                break;
            case 19:
                yield return ReslotDangchumSet(0, 2, 3);
                break;
            case 4:
                yield return ReslotDangchumSet(2, 0, 0);
                break;
            case 12:
                yield return ReslotDangchumSet(2, 1, 0);
                break;
            case 20:
                yield return ReslotDangchumSet(2, 2, 0);
                break;
            case 5:
                yield return ReslotDangchumSet(1, 0, 0);
                break;
            case 13:
                yield return ReslotDangchumSet(1, 1, 0);
                break;
            case 21:
                yield return ReslotDangchumSet(1, 2, 0);
                break;
        }
    }

    /// <summary>
    /// Accepts exactly the twelve indices that ReSlotDangchum handles.
    /// </summary>
    public bool GetReSlotIdx(int dangchumidx)
    {
        switch (dangchumidx)
        {
            case 2: return true;
            case 10: return true;
            case 18: return true;
            case 3: return true;
            case 11: return true;
            case 19: return true;
            case 4: return true;
            case 12: return true;
            case 20: return true;
            case 5: return true;
            case 13: return true;
            case 21: return true;
            default: return false;
        }
    }


    /// <summary>
    /// The first argument picks the reel in m_Slots; that reel bounces, is given the target type
    /// from reel compareItem on row itemIdx, and re-spins onto it.
    /// </summary>
    public IEnumerator ReslotDangchumSet(int line, int itemIdx, int compareItem)
    {
        yield return m_Slots[line].BounceSlot();
        m_Slots[line].TargetSelect(itemIdx, m_Slots[compareItem].m_Item[itemIdx].GetInfo().m_Type);
        yield return m_Slots[line].ReSlot();


    }
    /// <summary>
    /// Draws 0–9. On 0–2 (three in ten), if the result contains any of the listed high symbols, the
    /// method calls itself and draws again. If the result has none of them and no event is active,
    /// the line is completed. On 3–9 the matching reel just re-spins with no target.
    /// </summary>
    public IEnumerator NoDangchumReSlot(int dangchumidx)
    {
        int rand = UnityEngine.Random.Range(0, 10);
        if (rand < 3)
        {
            SlotItem[] itemList = m_Confirm.GetConfirmItem(dangchumidx);
            int idx = 0;
            for (int i = 0; i < itemList.Length; i++)
            {
                if (itemList[i].GetInfo().m_Type == SlotType.Seven
                    || itemList[i].GetInfo().m_Type == SlotType.Bar1
                    || itemList[i].GetInfo().m_Type == SlotType.Bar2
                    || itemList[i].GetInfo().m_Type == SlotType.Bar3
                    || itemList[i].GetInfo().m_Type == SlotType.Bell
                    || itemList[i].GetInfo().m_Type == SlotType.Cherry
                    || itemList[i].GetInfo().m_Type == SlotType.Starrogo)
                {
                    idx++;
                }
            }
            if (idx != 0)
            {
                yield return NoDangchumReSlot(dangchumidx);
            }
            else if (!m_IsNormal4Event
                && !m_IsNormal3Event
                && !m_IsEventFire
                && !m_IsEventDragon
                && !m_IsTargetEventOn
                && !m_IsEventDoubleDragon
                && !m_IsAfterCherryEvent
                && !m_IsEventServerNormal)
            {
                yield return ReSlotDangchum(dangchumidx);
            }
        }
        else
        {
            switch (dangchumidx)
            {
                case 2:
                case 10:
                case 18:
                    yield return m_Slots[3].BounceSlot();
                    yield return m_Slots[3].ReSlot();
                    break;
                case 3:
                case 11:
                case 19:
                    yield return m_Slots[0].BounceSlot();
                    yield return m_Slots[0].ReSlot();
                    break;
                case 4:
                case 12:
                case 20:
                    yield return m_Slots[2].BounceSlot();
                    yield return m_Slots[2].ReSlot();
                    break;
                case 5:
                case 13:
                case 21:
                    yield return m_Slots[1].BounceSlot();
                    yield return m_Slots[1].ReSlot();
                    break;
            }
        }
    }

    /// <summary>
    /// Turns the effect on for every item of all three lines.
    /// </summary>
    public void OnPrizeEft()
    {

        for (int i = 0; i < m_Slot1Item.Length; i++)
        {
            m_Slot1Item[i].OnEft();
            m_Slot2Item[i].OnEft();
            m_Slot3Item[i].OnEft();
        }
    }

    /// <summary>
    /// The four reels start together, and only reel 3 is waited on, so the loop sound stops when
    /// reel 3 finishes.
    /// </summary>
    public IEnumerator LoopSlots()
    {
        SoundMgr.Instance.PlayLoopSound(true);
        StartCoroutine(m_Slots[0].MoveSlot());
        StartCoroutine(m_Slots[1].MoveSlot());
        StartCoroutine(m_Slots[2].MoveSlot());
        yield return m_Slots[3].MoveSlot();
        SoundMgr.Instance.PlayLoopSound(false);
    }

    /// <summary>
    /// Starts all four bounces and waits only for reel 3.
    /// </summary>
    public IEnumerator BounceSlots()
    {
        StartCoroutine(m_Slots[0].BounceSlot());
        StartCoroutine(m_Slots[1].BounceSlot());
        StartCoroutine(m_Slots[2].BounceSlot());
        yield return m_Slots[3].BounceSlot();

    }

    /// <summary>
    /// Gives each reel a new layout based on its own index.
    /// </summary>
    public void SetSlotImgs()
    {
        m_Slots[0].SetSlotNewSlotImg(0);
        m_Slots[1].SetSlotNewSlotImg(1);
        m_Slots[2].SetSlotNewSlotImg(2);
        m_Slots[3].SetSlotNewSlotImg(3);

    }

    public IEnumerator FourSlot(SlotItem item, int idx)
    {
        yield return new WaitForSeconds(1);
        if (m_MinislotCnt < 0 && !m_IsEventDoubleDragon && !m_IsEventFire)
        {
            if (item.GetInfo().m_Type == SlotType.Bell
                || item.GetInfo().m_Type == SlotType.Bar1
                || item.GetInfo().m_Type == SlotType.Bar2
                || item.GetInfo().m_Type == SlotType.Bar3)
            {
                m_MinislotCnt = 100;
            }
        }
        int score = 0;
        if (m_LastSlot != SlotType.Seven)
            m_LastSlot = item.m_Info.m_Type;
        switch (item.m_Info.m_Type)
        {
            case SlotType.Bar1:
                score = m_4Bar1Score;
                break;
            case SlotType.Bar2:
                score = m_4Bar2Score;
                break;
            case SlotType.Bar3:
                score = m_4Bar3Score;
                break;
            case SlotType.Bell:
                score = m_4BellScore;
                break;
            case SlotType.Cherry:
                // A cherry four plays the Fire effect only once per armed fire chance with an
                // after-cherry count pending; with fire not possible it flags the after-bbanggu
                // event instead.
                if (m_IsPossibleFire)
                {
                    if (m_AfterCherry4EventCnt > 0)
                    {
                        m_IsPossibleFire = false;
                        yield return m_ExampleEffectAni.Fire();
                    }
                }
                else
                {
                    m_IsAfterBbangguCherryEventOn = true;

                }
                score = m_4CherryScore;
                break;
            case SlotType.Joker:
                score = m_4JokerScore;
                break;
            case SlotType.Mango:
                score = m_4MangoScore;
                break;
            case SlotType.Seven:

                yield return m_ExampleEffectAni.DoubleDragon();
                score = m_4SevenScore;
                break;
            case SlotType.Star:
                score = m_4StarScore;
                break;
            case SlotType.Starrogo:
                m_ShipBgEft.OnEft(true);
                yield return m_ExampleEffectAni.Ship();
                score = m_4StarRogoScore;
                break;
            case SlotType.WaterMelon:
                score = m_4WatermelonScore;
                break;
        }

        if (idx == 9)
        {
            m_4LineIdx = 1;
        }
        else if (idx == 1)
        {
            score /= 2;
            m_4LineIdx = 0;
        }
        else
        {
            score /= 2;
            m_4LineIdx = 2;
        }
        score = score * m_ComboRate[m_NowCombo];
        m_UpScoreReserve += score;
        m_FourSlotEvtType = item.m_Info.m_Type;
    }

    /// <summary>
    /// Adds a three-of-a-kind prize, halved except on confirm indices 10 and 11. A Seven also plays
    /// its effect, empties m_EventList and clears the dragon flag.
    /// </summary>
    public IEnumerator ThreeSlot(SlotItem item, int idx)
    {
        int score = 0;
        if (m_LastSlot != SlotType.Seven)
            m_LastSlot = item.m_Info.m_Type;
        switch (item.m_Info.m_Type)
        {

            case SlotType.Bar1:
                score = m_3Bar1Score;
                break;
            case SlotType.Bar2:
                score = m_3Bar2Score;
                break;
            case SlotType.Bar3:
                score = m_3Bar3Score;
                break;
            case SlotType.Bell:
                score = m_3BellScore;
                break;
            case SlotType.Cherry:
                score = m_3CherryScore;
                break;
            case SlotType.Joker:
                score = m_3JokerScore;
                break;
            case SlotType.Mango:
                score = m_3MangoScore;
                break;
            case SlotType.Seven:
                yield return m_ExampleEffectAni.BlueDragon();
                m_EventList.Clear();
                m_IsEventDragon = false;
                score = m_3SevenScore;
                break;
            case SlotType.Star:
                score = m_3StarScore;
                break;
            case SlotType.Starrogo:
                score = m_3StarRogoScore;
                break;
            case SlotType.WaterMelon:
                score = m_3WatermelonScore;
                break;
        }
        if (idx != 10 && idx != 11)
            score /= 2;


        score = score * m_ComboRate[m_NowCombo];
        m_UpScoreReserve += score;

    }

    /// <summary>
    /// Adds the two-cherry prize times the combo rate; the line index has no effect on the amount.
    /// </summary>
    public void TwoSlot(SlotItem item, int idx)
    {

        int score = m_2CherryScore;
        m_UpScoreReserve += score * m_ComboRate[m_NowCombo];
        if (m_LastSlot != SlotType.Seven)
            m_LastSlot = item.m_Info.m_Type;
    }

    /// <summary>
    /// A null or empty result array is ignored, so indices with no items can be passed safely to
    /// the loop.
    /// </summary>
    public void OnEft(SlotItem[] items)
    {
        if (items == null || items.Length <= 0)
            return;
        for (int a = 0; a < items.Length; a++)
        {
            items[a].OnEft();
        }
    }

    public void OffEft()
    {
        for (int i = 0; i < m_Slot1Item.Length; i++)
        {
            m_Slot1Item[i].OffEft();
            m_Slot2Item[i].OffEft();
            m_Slot3Item[i].OffEft();
        }
    }

    /// <summary>
    /// Saves m_Credit but shows the argument; callers pass m_Credit, so both agree.
    /// </summary>
    public void SetCreditText(int credit)
    {
        PlayerPrefs.SetInt("Credit", m_Credit);
        m_Credits.SetText(credit);
    }

    public IEnumerator GetEventDat()
    {
        WWW www = ServerRequest("event", "");
        yield return www;
        // 서버에 닿지 못하면 이벤트 없이 게임을 계속한다.
        if (www.error == null && www.text.Length > 0)
            m_EventList.Add(JsonUtility.FromJson<EventDats>(www.text));
    }

    // 게임 서버에 요청 하나: 가게와 기계 번호를 붙여 GET으로 보낸다.
    private WWW ServerRequest(string call, string query)
    {
        // The query is appended as given, so callers start it with "&". For example, "status" with
        // "&status=1" requests the base URL plus /status?store=…&machine=…&status=1.
        return new WWW(m_ServerUrl + "/" + call + "?store=" + m_StoreNum + "&machine=" + m_MachineNum + query);
    }

    /// <summary>
    /// A target event starts with a Starrogo four on a line SetFourSlot chooses.
    /// </summary>
    public void SetShip()
    {
        SetFourSlot(SlotType.Starrogo);
    }

    public int SetBBANGGUCherry()
    {
        int rand4line = UnityEngine.Random.Range(0, 2);

        for (int a = 0; a < m_Slots.Length; a++)
        {
            m_Slots[a].TargetSelect(rand4line, SlotType.Cherry);
        }

        int rand = UnityEngine.Random.Range(0, m_Slots.Length);
        SlotType rand2 = (SlotType)UnityEngine.Random.Range(6, 10);
        while (rand2 == SlotType.Cherry || rand2 == SlotType.Seven)
        {
            rand2 = (SlotType)UnityEngine.Random.Range(6, 10);
        }

        m_Slots[rand].TargetSelect(rand4line, rand2);
        return rand4line;


    }

    /// <summary>
    /// Plants a small prize on a random three-of-a-kind or two-cherry position; the two-cherry
    /// positions (6, 7, 14, 15, 22, 23) always use Cherry. Bar3 appears twice in the type table, so
    /// it is drawn 2 times in 9.
    /// </summary>
    public void SetLowScorePrize()
    {
        int[] linePoss = { 2, 3, 6, 7, 10, 11, 14, 15, 18, 19, 22, 23 };

        int dangchumIdx = UnityEngine.Random.Range(0, linePoss.Length);
        int selectIdx = linePoss[dangchumIdx];

        SlotItem[] items = m_Confirm.GetConfirmItem(selectIdx);

        SlotType[] types = { SlotType.Bar1, SlotType.Bar2, SlotType.Bell, SlotType.Bar3, SlotType.Bar3, SlotType.Mango, SlotType.Star, SlotType.Joker, SlotType.WaterMelon };
        int typesIdx = UnityEngine.Random.Range(0, types.Length);

        SlotType tempType = types[typesIdx];
        if (selectIdx == 6 || selectIdx == 7 || selectIdx == 14 || selectIdx == 15 || selectIdx == 22 || selectIdx == 23)
        {
            tempType = SlotType.Cherry;
        }

        SlotInfo info = SlotSetter.Instance.GetTypeInfo(tempType);

        int lineIdx = 0;
        switch (selectIdx)
        {
            case 2:
            case 3:
            case 6:
            case 7:
                lineIdx = 0;
                break;
            case 10:
            case 11:
            case 14:
            case 15:
                lineIdx = 1;
                break;
            case 18:
            case 19:
            case 22:
            case 23:
                lineIdx = 2;
                break;
        }

        // After the result items take the prize type, each reel whose result item is not on the
        // chosen line gets a different type on that line. This keeps the prize from spreading into
        // a larger match.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetInfo(info);

            List<SlotItem> thirdSlot = new List<SlotItem>();

            for (int a = 0; a < m_Slots.Length; a++)
            {
                thirdSlot.Add(m_Slots[a].m_Item[lineIdx]);
            }

            List<SlotItem> anotherSlot = new List<SlotItem>();

            for (int a = 0; a < items.Length; a++)
            {
                if (thirdSlot.IndexOf(items[a]) == -1)
                {
                    anotherSlot.Add(m_Slots[a].m_Item[lineIdx]);
                }
            }

            for (int a = 0; a < anotherSlot.Count; a++)
            {
                anotherSlot[a].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(tempType));
            }

        }
        // Lets each reel refresh its other items around the planted line.
        for (int i = 0; i < m_Slots.Length; i++)
        {
            m_Slots[i].AnotherSetter(lineIdx);
        }
    }


    /// <summary>
    /// Plants a three of the given type. The line comes from m_EventLine when one is set, then that
    /// hint is cleared; otherwise it comes from the block of the randomly picked confirm index.
    /// </summary>
    public void Set3SlotTypePrize(SlotType type)
    {
        int[] linePoss = { 2, 3, 10, 11, 18, 19 };

        int dangchumIdx = UnityEngine.Random.Range(0, linePoss.Length);
        int selectIdx = linePoss[dangchumIdx];

        SlotItem[] items = m_Confirm.GetConfirmItem(selectIdx);


        SlotType tempType = type;

        SlotInfo info = SlotSetter.Instance.GetTypeInfo(tempType);

        int lineIdx = 0;
        if (m_EventLine != -1)
        {
            if (m_EventLine == 0)
            {
                lineIdx = 1;
            }
            else if (m_EventLine == 2)
            {
                lineIdx = 0;
            }
            else if (m_EventLine == 3)
            {
                lineIdx = 1;
            }
            else if (m_EventLine == 4)
            {
                lineIdx = 2;
            }
            else
            {
                dangchumIdx = UnityEngine.Random.Range(0, 2);
                if (dangchumIdx == 1)
                {
                    lineIdx = 0;
                }
                else
                {
                    lineIdx = 2;
                }
            }
            m_EventLine = -1;
        }
        else
        {
            if (selectIdx == 2 || selectIdx == 3)
            {
                lineIdx = 0;
            }
            if (selectIdx == 10 || selectIdx == 11)
            {
                lineIdx = 1;
            }
            if (selectIdx == 18 || selectIdx == 19)
            {
                lineIdx = 2;
            }
        }

        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetInfo(info);

            List<SlotItem> thirdSlot = new List<SlotItem>();

            for (int a = 0; a < m_Slots.Length; a++)
            {
                thirdSlot.Add(m_Slots[a].m_Item[lineIdx]);
            }

            List<SlotItem> anotherSlot = new List<SlotItem>();
            int sameSlotCnt = 0;
            for (int a = 0; a < thirdSlot.Count; a++)
            {
                if (thirdSlot[a].GetInfo().m_Type == type)
                {
                    sameSlotCnt++;
                }
            }
            // If all four reels on the line already show the type, reel 0 is changed so the result
            // is a three, not a four.
            if (sameSlotCnt == 4)
            {
                thirdSlot[0].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(tempType));
            }


            for (int a = 0; a < items.Length; a++)
            {
                if (thirdSlot.IndexOf(items[a]) == -1)
                {
                    anotherSlot.Add(m_Slots[a].m_Item[lineIdx]);
                }
            }

            for (int a = 0; a < anotherSlot.Count; a++)
            {
                anotherSlot[a].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(tempType));
            }

        }
        for (int i = 0; i < m_Slots.Length; i++)
        {
            m_Slots[i].AnotherSetter(lineIdx);
        }
    }
    /// <summary>
    /// Same planting as the other overload, but on the given line, with m_EventLine neither read
    /// nor cleared.
    /// </summary>
    public void Set3SlotTypePrize(SlotType type, int prizeLine)
    {
        int[] linePoss = { 2, 3, 10, 11, 18, 19 };

        int dangchumIdx = UnityEngine.Random.Range(0, linePoss.Length);
        int selectIdx = linePoss[dangchumIdx];

        SlotItem[] items = m_Confirm.GetConfirmItem(selectIdx);


        SlotType tempType = type;

        SlotInfo info = SlotSetter.Instance.GetTypeInfo(tempType);

        int lineIdx = 0;
        lineIdx = prizeLine;
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetInfo(info);

            List<SlotItem> thirdSlot = new List<SlotItem>();

            for (int a = 0; a < m_Slots.Length; a++)
            {
                thirdSlot.Add(m_Slots[a].m_Item[lineIdx]);
            }

            List<SlotItem> anotherSlot = new List<SlotItem>();
            int sameSlotCnt = 0;
            for (int a = 0; a < thirdSlot.Count; a++)
            {
                if (thirdSlot[a].GetInfo().m_Type == type)
                {
                    sameSlotCnt++;
                }
            }
            if (sameSlotCnt == 4)
            {
                thirdSlot[0].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(tempType));
            }


            for (int a = 0; a < items.Length; a++)
            {
                if (thirdSlot.IndexOf(items[a]) == -1)
                {
                    anotherSlot.Add(m_Slots[a].m_Item[lineIdx]);
                }
            }

            for (int a = 0; a < anotherSlot.Count; a++)
            {
                anotherSlot[a].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(tempType));
            }

        }
        for (int i = 0; i < m_Slots.Length; i++)
        {
            m_Slots[i].AnotherSetter(lineIdx);
        }
    }

    /// <summary>
    /// Redraws the line's items on reels 1, 2 and 3 until each differs from the items before it and
    /// from reel 0's items on the other two lines. Each loop repeats until GetAnotherTypeInfo
    /// returns a type that fits. A line index outside 0–2 leaves items null.
    /// </summary>
    public void NoDangChumLine(int lineIdx)
    {
        SlotItem[] items = null;
        switch (lineIdx)
        {
            case 0:
                items = m_Slot1Item;
                break;
            case 1:
                items = m_Slot2Item;
                break;
            case 2:
                items = m_Slot3Item;
                break;
        }

        SlotItem otherItem = null;
        SlotItem otherItem2 = null;
        for (int i = 0; i < 3; i++)
        {
            if (i != lineIdx)
            {
                if (otherItem == null)
                {
                    otherItem = m_Slots[0].m_Item[i];
                }
                else if (otherItem2 == null)
                {
                    otherItem2 = m_Slots[0].m_Item[i];
                }
            }
        }


        while (items[0].GetInfo().m_Type == items[1].GetInfo().m_Type
            || items[1].GetInfo().m_Type == otherItem.GetInfo().m_Type
            || items[1].GetInfo().m_Type == otherItem2.GetInfo().m_Type)
        {
            items[1].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(items[0].GetInfo().m_Type));
        }

        for (int i = 0; i < 3; i++)
        {
            if (i != lineIdx)
            {
                if (otherItem == null)
                {
                    otherItem = m_Slots[1].m_Item[i];
                }
                else if (otherItem2 == null)
                {
                    otherItem2 = m_Slots[1].m_Item[i];
                }
            }
        }

        while (items[1].GetInfo().m_Type == items[2].GetInfo().m_Type
        || items[0].GetInfo().m_Type == items[2].GetInfo().m_Type

        || items[1].GetInfo().m_Type == otherItem.GetInfo().m_Type
        || items[1].GetInfo().m_Type == otherItem2.GetInfo().m_Type)
        {
            items[2].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(items[0].GetInfo().m_Type));
        }

        for (int i = 0; i < 3; i++)
        {
            if (i != lineIdx)
            {
                if (otherItem == null)
                {
                    otherItem = m_Slots[2].m_Item[i];
                }
                else if (otherItem2 == null)
                {
                    otherItem2 = m_Slots[2].m_Item[i];
                }
            }
        }

        while (items[1].GetInfo().m_Type == items[3].GetInfo().m_Type
            || items[0].GetInfo().m_Type == items[3].GetInfo().m_Type
            || items[2].GetInfo().m_Type == items[3].GetInfo().m_Type
            || items[1].GetInfo().m_Type == otherItem.GetInfo().m_Type
            || items[1].GetInfo().m_Type == otherItem2.GetInfo().m_Type)
        {
            items[3].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(items[0].GetInfo().m_Type));
        }
    }

    public void SetFourSlot(SlotType type4)
    {
        int rand4 = UnityEngine.Random.Range(0, 2);
        if (m_IsEventFire || m_IsEventDoubleDragon)
        {
            m_EventLine = m_EventList[0].m_EventPos;
        }

        if (m_EventLine != -1 || m_IsNormal4Event || m_IsNormal3Event)
        {
            if (m_EventLine == 0)
            {
                rand4 = 1;
            }
            else if (m_EventLine == 2)
            {
                rand4 = 0;
            }
            else if (m_EventLine == 3)
            {
                rand4 = 1;
            }
            else if (m_EventLine == 4)
            {
                rand4 = 2;
            }
            else
            {
                int dangchumIdx = UnityEngine.Random.Range(0, 2);
                if (dangchumIdx == 1)
                {
                    rand4 = 0;
                }
                else
                {
                    rand4 = 2;
                }
            }
            m_EventLine = -1;
        }

        for (int i = 0; i < m_Slots.Length; i++)
        {
            m_Slots[i].TargetSelect(rand4, type4);
        }


        // On the other lines reel 0 is made to differ from reel 1, and reel 2 from reel 3, so the
        // planted four stays the only full match.
        for (int a = 0; a < 3; a++)
        {
            if (a != rand4)
            {
                m_Slots[0].m_Item[a].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(m_Slots[1].m_Item[a].m_Info.m_Type));
            }
        }
        for (int a = 0; a < 3; a++)
        {
            if (a != rand4)
            {
                m_Slots[2].m_Item[a].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(m_Slots[3].m_Item[a].m_Info.m_Type));
            }
        }
    }

    /// <summary>
    /// Arms the four that follows a double dragon: from server values when a server double dragon
    /// runs, otherwise from a table picked by ChanceSetting, where unknown picks use the last
    /// entry. Rate, slot, mini-slot count and line are all consumed by the loop on later spins.
    /// </summary>
    public void AfterDoubleDragonEventSet()
    {
        int ran = m_ChanceSet.GetAfterDragonSlot();

        if (m_IsEventDoubleDragon)
        {
            m_AfterCherryDragonEventRate = m_EventDoubleDragonRate;
            m_AfterBBangCherryEventTypeSlot = m_EventDoubleDragonSlot;
            m_MinislotCnt = m_EventDoubleDragonMiniSlot;
            m_EventLine = m_EventDoubleDragonLine;
        }
        else
        {
            switch (ran)
            {
                case 1:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar1;
                    m_MinislotCnt = 1;
                    m_EventLine = 0;
                    break;
                case 2:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar1;
                    m_MinislotCnt = 0;
                    m_EventLine = 0;
                    break;
                case 3:
                    m_AfterCherryDragonEventRate = 4;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar2;
                    m_MinislotCnt = 1;
                    m_EventLine = 0;
                    break;
                case 4:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar2;
                    m_MinislotCnt = 0;
                    m_EventLine = 0;
                    break;
                case 5:
                    m_AfterCherryDragonEventRate = 4;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar3;
                    m_MinislotCnt = 2;
                    m_EventLine = 1;
                    break;
                case 6:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar3;
                    m_MinislotCnt = 0;
                    m_EventLine = 1;
                    break;
                case 7:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar3;
                    m_MinislotCnt = 1;
                    m_EventLine = 1;
                    break;
                case 8:
                    m_AfterCherryDragonEventRate = 3;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Joker;
                    m_MinislotCnt = 0;
                    m_EventLine = 1;
                    break;
                case 9:
                    m_AfterCherryDragonEventRate = 3;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Joker;
                    m_MinislotCnt = 1;
                    m_EventLine = 1;
                    break;
                case 10:
                    m_AfterCherryDragonEventRate = 4;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Joker;
                    m_MinislotCnt = 1;
                    m_EventLine = 1;
                    break;
                case 11:
                    m_AfterCherryDragonEventRate = 4;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Joker;
                    m_MinislotCnt = 0;
                    m_EventLine = 1;
                    break;
                case 12:
                default:
                    m_AfterCherryDragonEventRate = 5;
                    m_AfterBBangCherryEventTypeSlot = SlotType.Bar3;
                    m_MinislotCnt = 0;
                    m_EventLine = 1;
                    break;
            }
        }


    }

    /// <summary>
    /// Acts only when the after-cherry count has just reached 0, and adds one spin back during a
    /// combo. A server fire copies all four values from the server. A server double dragon copies
    /// only the rate, so the slot, mini-slot count and line keep their earlier values.
    /// </summary>
    public void AfterCherryEventSet()
    {
        if (m_AfterCherry4EventCnt == 0)
        {
            if (m_IsCombo)
            {
                m_AfterCherry4EventCnt++;
            }
            else
            {
                m_IsAfterCherryEvent = true;
                m_AfterCherry4EventType = m_ChanceSet.GetAfterCherry4Slot();

                if (m_IsEventFire)
                {

                    m_AfterCherry4EventTypeSlot = m_EventFireSlot;
                    m_AfterCherry4EventRate = m_EventFireRate;
                    m_MinislotCnt = m_EventFireMiniSlot;
                    m_EventLine = m_EventFireLine;

                }
                else if (m_IsEventDoubleDragon)
                {
                    m_AfterCherry4EventRate = m_EventDoubleDragonRate;
                }
                else
                {
                    // Table picked by ChanceSetting: the rate is the spins to the four, and a
                    // mini-slot count of -1 gives a single losing mini spin while 100 gives none.
                    // Unknown picks use the last entry.
                    switch (m_AfterCherry4EventType)
                    {
                        case 1:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar1;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 1;
                            m_EventLine = 0;
                            break;
                        case 2:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar1;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 2;
                            m_EventLine = 1;
                            break;
                        case 3:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar1;
                            m_AfterCherry4EventRate = 4;
                            m_MinislotCnt = 0;
                            m_EventLine = 1;
                            break;
                        case 4:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar1;
                            m_AfterCherry4EventRate = 5;
                            m_MinislotCnt = -1;
                            m_EventLine = 0;
                            break;
                        case 5:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 0;
                            m_EventLine = 0;
                            break;
                        case 6:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 1;
                            m_EventLine = 0;
                            break;
                        case 7:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 0;
                            m_EventLine = 0;
                            break;
                        case 8:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 1;
                            m_EventLine = 0;
                            break;
                        case 9:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 2;
                            m_EventLine = 1;
                            break;
                        case 10:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 4;
                            m_MinislotCnt = 0;
                            m_EventLine = 1;
                            break;
                        case 11:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar3;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 1;
                            m_EventLine = 1;
                            break;
                        case 12:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar3;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 0;
                            m_EventLine = 1;
                            break;
                        case 13:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar3;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 0;
                            m_EventLine = 0;
                            break;
                        case 14:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar3;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = -1;
                            m_EventLine = 0;
                            break;
                        case 15:
                            m_AfterCherry4EventTypeSlot = SlotType.Joker;
                            m_AfterCherry4EventRate = 1;
                            m_MinislotCnt = 0;
                            m_EventLine = 1;
                            break;
                        case 16:
                            m_AfterCherry4EventTypeSlot = SlotType.Joker;
                            m_AfterCherry4EventRate = 1;
                            m_MinislotCnt = -1;
                            m_EventLine = 0;
                            break;
                        case 17:
                            m_AfterCherry4EventTypeSlot = SlotType.Joker;
                            m_AfterCherry4EventRate = 2;
                            m_MinislotCnt = 0;
                            m_EventLine = 1;
                            break;
                        case 18:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar1;
                            m_AfterCherry4EventRate = 4;
                            m_MinislotCnt = 100;
                            m_EventLine = 0;
                            break;
                        case 19:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 100;
                            m_EventLine = 0;
                            break;
                        case 20:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar3;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 100;
                            m_EventLine = 0;
                            break;
                        case 21:
                            m_AfterCherry4EventTypeSlot = SlotType.Bar2;
                            m_AfterCherry4EventRate = 4;
                            m_MinislotCnt = 100;
                            m_EventLine = 0;
                            break;
                        case 22:
                        default:
                            m_AfterCherry4EventTypeSlot = SlotType.Joker;
                            m_AfterCherry4EventRate = 3;
                            m_MinislotCnt = 100;
                            m_EventLine = 1;
                            break;

                    }
                }


            }
        }
    }
    /// <summary>
    /// Sets the slot, rate, mini-slot count and line for a normal four; a pick outside 1–15 leaves
    /// all fields as they were.
    /// </summary>
    public void AfterNormal4EventSet()
    {
        int rand = m_ChanceSet.GetNormalSlot4EventType();

        switch (rand)
        {
            case 1:
                m_AfterNormal4EventSlot = SlotType.Bar1;
                m_AfterNormal4EventRate = 3;
                m_MinislotCnt = 1;
                m_EventLine = 0;
                break;
            case 2:
                m_AfterNormal4EventSlot = SlotType.Bar1;
                m_AfterNormal4EventRate = 3;
                m_MinislotCnt = 2;
                m_EventLine = 1;
                break;
            case 3:
                m_AfterNormal4EventSlot = SlotType.Bar1;
                m_AfterNormal4EventRate = 4;
                m_MinislotCnt = 0;
                m_EventLine = 1;
                break;
            case 4:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 2;
                m_MinislotCnt = 0;
                m_EventLine = 0;
                break;
            case 5:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 3;
                m_MinislotCnt = 0;
                m_EventLine = 1;
                break;
            case 6:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 4;
                m_MinislotCnt = 0;
                m_EventLine = 1;
                break;
            case 7:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 3;
                m_MinislotCnt = 1;
                m_EventLine = 1;
                break;
            case 8:
                m_AfterNormal4EventSlot = SlotType.Bar3;
                m_AfterNormal4EventRate = 2;
                m_MinislotCnt = 0;
                m_EventLine = 1;
                break;
            case 9:
                m_AfterNormal4EventSlot = SlotType.Bar3;
                m_AfterNormal4EventRate = 2;
                m_MinislotCnt = -1;
                m_EventLine = 0;
                break;
            case 10:
                m_AfterNormal4EventSlot = SlotType.Joker;
                m_AfterNormal4EventRate = 1;
                m_MinislotCnt = -1;
                m_EventLine = 0;
                break;
            case 11:
                m_AfterNormal4EventSlot = SlotType.Bar1;
                m_AfterNormal4EventRate = 4;
                m_MinislotCnt = 100;
                m_EventLine = 0;
                break;
            case 12:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 3;
                m_MinislotCnt = 100;
                m_EventLine = 0;
                break;
            case 13:
                m_AfterNormal4EventSlot = SlotType.Bar3;
                m_AfterNormal4EventRate = 2;
                m_MinislotCnt = 100;
                m_EventLine = 0;
                break;
            case 14:
                m_AfterNormal4EventSlot = SlotType.Bar2;
                m_AfterNormal4EventRate = 5;
                m_MinislotCnt = 100;
                m_EventLine = 1;
                break;
            case 15:
                m_AfterNormal4EventSlot = SlotType.Joker;
                m_AfterNormal4EventRate = 2;
                m_MinislotCnt = 100;
                m_EventLine = 1;
                break;
        }
    }

    /// <summary>
    /// Sets the slot, rate and line for a normal three; a pick outside 1–30 leaves them as they
    /// were, and no mini-slot count is set.
    /// </summary>
    public void AfterNormal3EventSet()
    {
        int rand = m_ChanceSet.GetNormalSlot3EventType();

        switch (rand)
        {
            case 1:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 0;
                break;
            case 2:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 0;
                break;
            case 3:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 0;
                break;
            case 4:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 0;
                break;
            case 5:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 0;
                break;
            case 6:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 1;
                break;
            case 7:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 1;
                break;
            case 8:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 1;
                break;
            case 9:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 1;
                break;
            case 10:
                m_AfterNormal3EventSlot = SlotType.Joker;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 1;
                break;
            case 11:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 0;
                break;
            case 12:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 0;
                break;
            case 13:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 0;
                break;
            case 14:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 0;
                break;
            case 15:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 0;
                break;
            case 16:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 1;
                break;
            case 17:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 1;
                break;
            case 18:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 1;
                break;
            case 19:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 1;
                break;
            case 20:
                m_AfterNormal3EventSlot = SlotType.Bar3;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 1;
                break;
            case 21:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 0;
                break;
            case 22:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 0;
                break;
            case 23:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 0;
                break;
            case 24:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 0;
                break;
            case 25:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 0;
                break;
            case 26:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 5;
                m_EventLine = 1;
                break;
            case 27:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 4;
                m_EventLine = 1;
                break;
            case 28:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 3;
                m_EventLine = 1;
                break;
            case 29:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 2;
                m_EventLine = 1;
                break;
            case 30:
                m_AfterNormal3EventSlot = SlotType.Bar2;
                m_AfterNormal3EventRate = 1;
                m_EventLine = 1;
                break;
        }
    }
    /// <summary>
    /// Confirm indices 1, 9 and 17 score a four, 2, 3, 10, 11, 18 and 19 a three, and the cherry
    /// positions a pair. Any index still gets its effect, and OnEft skips empty results.
    /// </summary>
    public IEnumerator DangchumEventConfirm(int idx)
    {
        SlotItem item = null;

        switch (idx)
        {
            case 1:
            case 9:
            case 17:
                item = m_Confirm.GetConfirmItem(idx)[0];
                yield return FourSlot(item, idx);
                break;
            case 2:
            case 3:
            case 10:
            case 11:
            case 18:
            case 19:
                item = m_Confirm.GetConfirmItem(idx)[0];
                yield return ThreeSlot(item, idx);
                break;
            case 6:
            case 7:
            case 14:
            case 15:
            case 22:
            case 23:
                item = m_Confirm.GetConfirmItem(idx)[0];
                TwoSlot(item, idx);
                break;
        }

        SlotItem[] items = m_Confirm.GetConfirmItem(idx);
        OnEft(items);
    }


    /// <summary>
    /// After the butterflies and the mini-slot move, each winning spin lowers the count before
    /// spinning, so a count of n gives n+1 wins. A starting count of 2 marks a triple and skips the
    /// final losing spin; otherwise one losing spin follows, and every mini reel is set back to
    /// Seven.
    /// </summary>
    public IEnumerator MiniSlotCor(SlotType type, int line4Idx)
    {
        yield return new WaitForSeconds(1);
        m_PrizeScores.OffText();
        yield return ButterflyMove(3);
        yield return m_Minislot.MoveSlotPos();
        m_PrizeScores.OffText();
        bool isTriple = false;
        if (m_MinislotCnt == 2)
        {
            isTriple = true;
        }
        if (type == SlotType.None)
        {
            type = m_LastSlot;
        }
        while (m_MinislotCnt > -1)
        {
            m_PrizeScores.OffText();
            m_MinislotCnt--;
            m_Minislot.SetMiniSlotInfo(type, true);
            yield return m_Minislot.Slot();

            int score = 0;
            if (line4Idx == 1)
            {
                score = (m_Minislot.GetMiniSlotScore() * m_ComboRate[m_NowCombo]);
            }
            else
            {
                score = (int)((m_Minislot.GetMiniSlotScore() * 0.5f) * m_ComboRate[m_NowCombo]);
            }

            m_PrizeScores.SetOnText(m_UpScoreReserve);
            yield return new WaitForSeconds(1);
            if (m_UpScoreReserve >= 5000 * 100)
            {
                yield return m_ExampleEffectAni.Thunder();
                yield return m_ExampleEffectAni.Thunder();
                yield return m_ExampleEffectAni.Thunder();
            }

            switch (type)
            {
                case SlotType.Joker:
                    yield return m_ExampleEffectAni.Joker();
                    break;
                case SlotType.Bar3:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Bar2:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Bar1:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Seven:
                    yield return m_ExampleEffectAni.DoubleDragon();
                    break;
            }
            if (line4Idx == 1)
            {
                yield return MinislotPrizeScoreEft(m_Minislot.GetMiniSlotScore() * m_ComboRate[m_NowCombo]);
            }
            else
            {
                yield return MinislotPrizeScoreEft((int)((m_Minislot.GetMiniSlotScore() * m_ComboRate[m_NowCombo]) * 0.5f));
            }

            // The score is added only after the count-up display, which shows reserve plus this
            // score.
            m_UpScoreReserve += score;
            yield return new WaitForSeconds(1);
        }
        if (!isTriple)
        {
            m_Minislot.SetMiniSlotInfo(type, false);
            yield return m_Minislot.Slot();
            SoundMgr.Instance.PlayFailSound();
            yield return new WaitForSeconds(1.75f);
            m_PrizeScores.SetOnText(m_UpScoreReserve);


            if (m_UpScoreReserve >= 5000 * 100)
            {
                yield return m_ExampleEffectAni.Thunder();
                yield return m_ExampleEffectAni.Thunder();
                yield return m_ExampleEffectAni.Thunder();
            }
            switch (type)
            {
                case SlotType.Joker:
                    yield return m_ExampleEffectAni.Joker();
                    break;
                case SlotType.Bar3:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Bar2:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Bar1:
                    yield return m_ExampleEffectAni.BarEvent();
                    break;
                case SlotType.Seven:
                    yield return m_ExampleEffectAni.DoubleDragon();
                    break;
            }
            m_PrizeScores.SetOnText(m_UpScoreReserve);
            yield return new WaitForSeconds(1.5f);
            for (int a = 0; a < m_Minislot.m_Slots.Length; a++)
            {
                m_Minislot.m_Slots[a].m_Item[0].SetInfo(SlotSetter.Instance.GetTypeInfo(SlotType.Seven));
            }
        }
    }

    /// <summary>
    /// Both butterflies start together, and only the right one is waited on.
    /// </summary>
    public IEnumerator ButterflyMove(int count)
    {
        StartCoroutine(m_ButterflyLeft.MoveButterfly(count));
        yield return m_ButterflyRight.MoveButterfly(count);
    }

    public void OnOutScore()
    {
        StartCoroutine(OutScore());
    }

    /// <summary>
    /// Zeroes the score and both saved values; the in-memory credit and its display stay as they
    /// are until SetCreditText next runs.
    /// </summary>
    public IEnumerator OutScore()
    {
        m_Score = 0;
        m_Scores.SetText(0);
        PlayerPrefs.SetInt("Credit", 0);
        PlayerPrefs.SetInt("Score", 0);

        yield return null;
    }

    /// <summary>
    /// Acts only on four-of-a-kind indices 1, 9 and 17; while fire is not possible, a cherry as the
    /// first item of the result is swapped for another type, so no cherry four lands.
    /// </summary>
    public void SetNoCherry(int idx)
    {
        if (idx != 1 && idx != 9 && idx != 17)
            return;

        SlotItem[] itemList = null;

        switch (idx)
        {
            case 1:
            case 9:
            case 17:
                itemList = m_Confirm.GetConfirmItem(idx);
                break;
        }
        bool isNono = false;
        if (!m_IsPossibleFire)
        {
            isNono = true;
        }
        if (isNono)
        {
            if (itemList != null)
            {
                if (itemList[0].GetInfo().m_Type == SlotType.Cherry)
                {
                    itemList[0].SetInfo(SlotSetter.Instance.GetAnotherTypeInfo(SlotType.Cherry));
                }
            }
        }
    }

    /// <summary>
    /// A rate of 3 plants low, low, then the four on three spins in a row; the flag stays set until
    /// the mini-slot block clears it.
    /// </summary>
    public void CheckNormal4()
    {



        if (m_IsNormal4Event)
        {
            if (m_AfterNormal4EventRate > 0)
            {
                m_AfterNormal4EventRate--;

                if (m_AfterNormal4EventRate == 0)
                {
                    SetFourSlot(m_AfterNormal4EventSlot);
                }
                else if (m_AfterNormal4EventRate > 0)
                {
                    SetLowScorePrize();
                }
            }
        }
    }

    /// <summary>
    /// Same countdown as CheckNormal4, ending with a three instead of a four.
    /// </summary>
    public void CheckNormal3()
    {
        if (m_IsNormal3Event)
        {
            if (m_AfterNormal3EventRate > 0)
            {
                m_AfterNormal3EventRate--;

                if (m_AfterNormal3EventRate == 0)
                {
                    Set3SlotTypePrize(m_AfterNormal3EventSlot);
                }
                else if (m_AfterNormal3EventRate > 0)
                {
                    SetLowScorePrize();
                }
            }
        }
    }

    /// <summary>
    /// Lowers the target count to no less than -1. Once it is -1 with a target event on, the event
    /// resolves. A server fire forces the fire path; otherwise ChanceSetting may pick bbanggu
    /// cherries, which are only planted once any earlier bbanggu countdown is done. If neither
    /// applies, the event ends with nothing planted.
    /// </summary>
    public int CheckTargetEvent()
    {
        int res = -1;
        if (m_TargetEventCnt > -1)
        {
            m_TargetEventCnt--;
        }
        if (m_IsTargetEventOn)
        {
            if (m_TargetEventCnt <= -1)
            {
                bool isBbangguCherry = false;
                bool isFire = m_ChanceSet.GetIsFire();
                if (m_IsEventFire)
                {
                    m_IsPossibleFire = true;
                    isFire = m_IsEventFire;
                }
                else
                {
                    isBbangguCherry = m_ChanceSet.GetIsBBangGGuCherry();

                }
                if (m_IsTargetEventOn)
                {
                    if (isBbangguCherry)
                    {
                        // 함선 BBANG2_체리 -- Dragon
                        if (m_AfterBbangguCherryCnt <= 0)
                        {
                            res = SetBBANGGUCherry();
                            m_AfterBbangguCherryCnt = m_ChanceSet.GetAfterCherryDragonCnt();
                        }
                    }
                    else if (isFire)
                    {
                        //함선--체리 
                        m_IsPossibleFire = true;
                        SetFourSlot(SlotType.Cherry);
                        m_AfterCherry4EventCnt = m_ChanceSet.GetAfterCherry4Cnt();
                    }
                    m_ShipBgEft.OnEft(false);


                    m_IsTargetEventOn = false;
                }
            }
        }
        return res;
    }

    /// <summary>
    /// Reports the symbol as its enum number and the prize given by ChangeScore.
    /// </summary>
    public IEnumerator SlotResultSend(SlotType type, int prizeMoney)
    {
        yield return ServerRequest("result", "&type=" + (int)type + "&prize=" + prizeMoney);
    }

    /// <summary>
    /// Applies m_EventList[0]: type 1 plants three Sevens; type 2 starts a server double dragon;
    /// type 3 a server ship and fire event; type 7 a server normal event. For types 2, 3 and 7,
    /// m_SlotType2 of 1 sets the mini-slot count to m_SmallRillRate − 2, so 3 gives 1, which means
    /// two wins and a losing spin. An m_SlotType2 of 100 sets 100, and any other value keeps the
    /// earlier count.
    /// </summary>
    public IEnumerator CallEventSet()
    {


        if (m_EventList[0].m_EventType == 1)
        {
            Set3SlotTypePrize(SlotType.Seven);
        }
        else if (m_EventList[0].m_EventType == 2)
        {
            m_IsEventDoubleDragon = true;
            m_IsEventDOubleDragonReslotDang = true;
            m_EventDoubleDragonRate = m_EventList[0].m_EventRate;
            m_EventDoubleDragonLine = m_EventList[0].m_EventPos;
            m_EventDoubleDragonSlot = GetEventSlotType(m_EventList[0].m_SlotType);
            if (m_EventList[0].m_SlotType2 == 1)
            {
                m_EventDoubleDragonMiniSlot = m_EventList[0].m_SmallRillRate - 2;
            }
            else if (m_EventList[0].m_SlotType2 == 100)
            {
                m_EventDoubleDragonMiniSlot = 100;
            }
            Set3SlotTypePrize(SlotType.Seven);
            m_DoubleDragonCnt = m_ChanceSet.GetDoubleDragonCnt();
        }
        else if (m_EventList[0].m_EventType == 3)
        {
            SetShip();
            m_IsEventFire = true;
            m_IsTargetEventOn = true;
            m_EventFireRate = m_EventList[0].m_EventRate;
            m_EventFireLine = m_EventList[0].m_EventPos;
            m_EventFireSlot = GetEventSlotType(m_EventList[0].m_SlotType);
            m_TargetEventCnt = m_ChanceSet.GetTargetCnt();
            if (m_EventList[0].m_SlotType2 == 1)
            {
                m_EventFireMiniSlot = m_EventList[0].m_SmallRillRate - 2;
            }
            else if (m_EventList[0].m_SlotType2 == 100)
            {
                m_EventFireMiniSlot = 100;
            }
        }
        else if (m_EventList[0].m_EventType == 7)
        {
            m_IsEventServerNormal = true;
            m_EventServerNormalRate = m_EventList[0].m_EventRate;
            m_EventServerNormalLine = m_EventList[0].m_EventPos;
            m_EventServerNormalSlot = GetEventSlotType(m_EventList[0].m_SlotType);
            if (m_EventList[0].m_SlotType2 == 1)
            {
                m_EventServerNormalMiniSlot = m_EventList[0].m_SmallRillRate - 2;
            }
            else if (m_EventList[0].m_SlotType2 == 100)
            {
                m_EventServerNormalMiniSlot = 100;
            }
        }

        yield return null;
    }

    /// <summary>
    /// Server slot codes 1–4 map to Bar1, Bar2, Bar3 and Joker; any other code gives None, which
    /// MiniSlotCor replaces with m_LastSlot.
    /// </summary>
    public SlotType GetEventSlotType(int idx)
    {
        switch (idx)
        {
            case 1: return SlotType.Bar1;
            case 2: return SlotType.Bar2;
            case 3: return SlotType.Bar3;
            case 4: return SlotType.Joker;
            default: return SlotType.None;
        }
    }

    public IEnumerator FirstLoginRegist()
    {
        // 최초 첫 등록.
        yield return null;

    }

    /// <summary>
    /// Sends login=1 for true and 0 for false, with the store and machine numbers.
    /// </summary>
    public IEnumerator LoginRegist(bool isLogin)
    {
        // 첫 로그인
        yield return ServerRequest("login", "&login=" + (isLogin ? 1 : 0));
    }

    /// <summary>
    /// Reports 1 while any event or combo runs and 0 when the machine is idle.
    /// </summary>
    public IEnumerator SetEventStatus(bool status)
    {
        yield return ServerRequest("status", "&status=" + (status ? 1 : 0));
    }
}
