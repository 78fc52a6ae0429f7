/*
 * Checks the spin cost and reel movement, the payline judgements, four-of-a-kind prizes and how
 * often the chance settings draw a normal three-slot event. Game.SetRow gives each reel's item in
 * a row the type info from SlotSetter, so judgements and prizes can be tested without spinning.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SlotTests
{
    [Fact]
    public void SpinCostsCreditAndStopsTheReels()
    {
        using Game game = new Game();
        game.Step();
        Assert.Equal("10000", game.Logic.m_Credits.m_Text.text);
        Assert.Equal(10000, PlayerPrefs.GetInt("Credit", 0));

        // The first frame shows and saves 10000, and the second spins and saves 9700.
        game.Step();
        Assert.Equal("9700", game.Logic.m_Credits.m_Text.text);
        Assert.Equal(9700, PlayerPrefs.GetInt("Credit", 0));

        SlotMove[] moves = game.Logic.m_Slots.Select(s => s.m_SlotMoves).ToArray();
        bool went = false;
        Assert.True(game.StepUntil(() =>
        {
            // went records that some reel has left its start but not yet reached its destination,
            // so reels that never moved cannot pass the check below.
            went |= moves.Any(m => m.transform.position != m.m_OrgPos && m.transform.position != m.m_FinalDstTF.position);
            return went && moves.All(m => m.m_SrcTF.position == m.m_FinalDstTF.position);
        }));
    }

    [Theory]
    [InlineData(1, new[] { SlotType.Star, SlotType.Star, SlotType.Star, SlotType.Star }, 9)]
    [InlineData(0, new[] { SlotType.Bell, SlotType.Bell, SlotType.Bell, SlotType.Mango }, 2)]
    [InlineData(0, new[] { SlotType.Bell, SlotType.Bell, SlotType.Mango, SlotType.Bell }, 4)]
    [InlineData(0, new[] { SlotType.Cherry, SlotType.Cherry, SlotType.Bell, SlotType.Mango }, 6)]
    [InlineData(0, new[] { SlotType.Bell, SlotType.Bell, SlotType.Cherry, SlotType.Mango }, 8)]
    public void PaylineJudge(int row, SlotType[] types, int expected)
    {
        using Game game = new Game();
        game.SetRow(row, types);
        SlotPangConfirm confirm = game.Logic.m_Confirm;
        // Row 0 is judged by ConfirmFirstLine and row 1 by ConfirmSecondLine. The Bell cases show
        // that where the odd symbol sits changes the result, 2 against 4.
        Assert.Equal(expected, row == 0 ? confirm.ConfirmFirstLine() : confirm.ConfirmSecondLine());
    }

    [Fact]
    public void FourOfAKindPaysFullOnTheMiddleRowTimesTheCombo()
    {
        using Game game = new Game();
        game.Step();
        Logic logic = game.Logic;
        logic.m_Credit = 0;
        logic.m_NowCombo = 2;
        game.SetRow(1, SlotType.Mango, SlotType.Mango, SlotType.Mango, SlotType.Mango);
        game.SetRow(0, SlotType.Mango, SlotType.Mango, SlotType.Mango, SlotType.Mango);

        // At combo index 2 the expectations multiply by 3. Mango on the middle row with 9 reserves
        // 5000 * 3 = 15000, and the top row with 1 adds 2500 * 3 = 7500.
        game.Run(logic.FourSlot(logic.m_Slot2Item[0], 9));
        Assert.Equal(5000 * 3, logic.m_UpScoreReserve);
        game.Run(logic.FourSlot(logic.m_Slot1Item[0], 1));
        Assert.Equal(5000 * 3 + 2500 * 3, logic.m_UpScoreReserve);

        // ChangeScore moves the whole reserve of 22500 into the shown and saved score and leaves
        // the reserve at 0.
        game.Run(logic.ChangeScore(logic.m_UpScoreReserve));
        Assert.Equal("22500", logic.m_Scores.m_ScoreText.text);
        Assert.Equal(22500, PlayerPrefs.GetInt("Score", 0));
        Assert.Equal(0, logic.m_UpScoreReserve);
    }

    [Fact]
    public void NormalThreeSlotEventComesAtItsRateAndSpreadsOverItsTypes()
    {
        using Game game = new Game();
        ChanceSetting chance = game.Logic.m_ChanceSet;
        // 0.225% of draws is about 225 in 100000; whole-number draws would give about 1000.
        Assert.InRange(Enumerable.Range(0, 100000).Count(_ => chance.GetIsNormal3Slot()), 100, 400);
        // Type 30 holds 40 of the 900 draws, about 89 in 2000; draws past 900 would give about 1600.
        Assert.InRange(Enumerable.Range(0, 2000).Count(_ => chance.GetNormalSlot3EventType() == 30), 30, 200);
    }
}
