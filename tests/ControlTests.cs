/*
 * Drives the slot scene through Program.Click commands and checks what each control changes on
 * screen, in the saved PlayerPrefs or in the engine. In a fresh Game the first frame shows a
 * credit of 10000 and the next frame spends 300 on a spin, and the expected numbers below follow
 * that.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlTests
{
    [Fact]
    public void ChargeAddsToTheCreditAndAnEmptyFieldChangesNothing()
    {
        using Game game = new Game();
        game.Step();
        // After one frame the credit reads 10000, so charging 5000 shows 15000 at once, before any
        // spin.
        Program.Click("charge 5000");
        Assert.Equal("15000", game.Logic.m_Credits.m_Text.text);

        // A charge with no amount leaves 15000, and the next frame's spin takes 300: 15000 - 300 =
        // 14700.
        Program.Click("charge");
        Assert.Equal("15000", game.Logic.m_Credits.m_Text.text);
        game.Step();
        Assert.Equal("14700", game.Logic.m_Credits.m_Text.text);
    }

    [Fact]
    public void MenuFreezesTheReelsUntilClosedAndOpensNotWhileTheScoreCountsUp()
    {
        using Game game = new Game();
        game.Step(10);
        Program.Click("menu");
        Assert.True(game.Logic.m_MenuObj.activeSelf);
        // Reel positions are taken while the menu is open, and sixty more frames must leave every
        // one unchanged.
        Vector3[] frozen = game.Logic.m_Slots.Select(s => s.m_SlotMoves.transform.position).ToArray();
        game.Step(60);
        Assert.Equal(frozen, game.Logic.m_Slots.Select(s => s.m_SlotMoves.transform.position).ToArray());

        Program.Click("close");
        Assert.False(game.Logic.m_MenuObj.activeSelf);
        game.Step();
        Assert.NotEqual(frozen, game.Logic.m_Slots.Select(s => s.m_SlotMoves.transform.position).ToArray());

        // While ChangeScore is running, the menu click must not open the menu.
        game.Logic.StartCoroutine(game.Logic.ChangeScore(1000));
        Program.Click("menu");
        Assert.False(game.Logic.m_MenuObj.activeSelf);
    }

    [Fact]
    public void FirstStartWaitsForTheMachineSetupThenSpinsOnce()
    {
        using Game game = new Game(machineSet: false);
        // Without the setup flag the setup panel stays up and the credit stays at 10000 over 60
        // frames, so no spin starts.
        game.Step(60);
        Assert.True(game.Logic.m_MachineSetObj.activeSelf);
        Assert.Equal("10000", game.Logic.m_Credits.m_Text.text);

        Program.Click("machine 3 7");
        Assert.False(game.Logic.m_MachineSetObj.activeSelf);
        Assert.Equal("3", PlayerPrefs.GetString("StoreNum", ""));
        Assert.Equal("7", PlayerPrefs.GetString("MachineNum", ""));
        game.Step();
        Assert.Equal("9700", game.Logic.m_Credits.m_Text.text);
        // realTime makes each frame sleep so the game's real requests can finish, and the credit
        // then drops by a further 300, from 9700 to 9400.
        Assert.True(game.StepUntil(() => game.Logic.m_Credit < 9700, realTime: true));
        Assert.Equal(9400, game.Logic.m_Credit);
    }

    [Fact]
    public void OutClearsTheScore()
    {
        using Game game = new Game();
        game.Step();
        game.Logic.m_Score = 2500;
        PlayerPrefs.SetInt("Score", 2500);
        Program.Click("out");
        Assert.Equal("0", game.Logic.m_Scores.m_ScoreText.text);
        // A default of -1 tells a missing key apart from one saved as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Score", -1));
    }

    [Fact]
    public void ExitClearsTheScoreAndQuits()
    {
        using Game game = new Game();
        game.Step();
        game.Logic.m_Score = 2500;
        Program.Click("exit");
        Program.Click("exit");
        game.Step();
        Assert.True(Engine.quitRequested);
        Assert.Equal(0, PlayerPrefs.GetInt("Score", -1));
    }

    [Fact]
    public void KeysHideAndShowTheFirstGreenLine()
    {
        using Game game = new Game();
        GameObject line = game.Logic.m_GreenLineEft.m_FirstLineAni.gameObject;
        line.SetActive(true);
        Program.Click("key A");
        game.Step();
        Assert.False(line.activeSelf);
        Program.Click("key B");
        game.Step();
        Assert.True(line.activeSelf);
    }
}
