/*
 * Starts a SlotServer on a free local port and points a fresh game at it. The tests check that the
 * game fetches a queued event, reports login, status and a result, and keeps playing when nothing
 * answers. Frames sleep for real time because the requests are real HTTP.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ServerTests
{
    private static string FreeUrl()
    {
        // Port 0 lets the system pick an unused port, and the listener is stopped at once so the
        // server can take that address.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port;
    }

    private static SlotServer Serve(string url, StringWriter log, params string[] events)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, events);
        // The log is wrapped in TextWriter.Synchronized because the server may write to it while
        // the test reads it.
        SlotServer server = new SlotServer(new Uri(url).Port, file, TextWriter.Synchronized(log));
        File.Delete(file);
        return server;
    }

    private static void Play(Game game, Func<bool> condition)
    {
        Assert.True(game.StepUntil(condition, 20000, realTime: true));
    }

    [Fact]
    public void QueuedEventIsFetchedAndPlayedAsFourBar1OnTheMiddleRow()
    {
        string url = FreeUrl();
        StringWriter log = new StringWriter();
        using SlotServer server = Serve(url, log, "{\"m_EventType\":7,\"m_SlotType\":1,\"m_SlotType2\":100,\"m_EventRate\":1,\"m_EventPos\":0}");
        using Game game = new Game();
        Logic logic = game.Logic;
        logic.m_ServerUrl = url;

        // The queued event's m_SlotType of 1 maps to Bar1. Once a score is reserved, the whole
        // middle row must show Bar1 and the reserve must equal the four-Bar1 prize times the
        // current combo rate.
        Play(game, () => logic.m_EventList.Count > 0);
        Assert.Equal(SlotType.Bar1, logic.GetEventSlotType(logic.m_EventList[0].m_SlotType));
        Play(game, () => logic.m_UpScoreReserve > 0);
        Assert.All(logic.m_Slot2Item, item => Assert.Equal(SlotType.Bar1, item.m_Info.m_Type));
        Assert.Equal(logic.m_4Bar1Score * logic.m_ComboRate[logic.m_NowCombo], logic.m_UpScoreReserve);
    }

    [Fact]
    public void LoginStatusAndResultAreReported()
    {
        string url = FreeUrl();
        StringWriter log = new StringWriter();
        using SlotServer server = Serve(url, log);
        using Game game = new Game(machineSet: false);
        Logic logic = game.Logic;
        logic.m_ServerUrl = url;
        game.Step();
        Program.Click("machine 3 7");
        Play(game, () => log.ToString().Contains("/status"));
        // Setting up store 3 and machine 7 must log a login request that carries those numbers.
        Assert.Contains("GET /login?store=3&machine=7&login=1", log.ToString());

        logic.m_Credit = 0;
        logic.m_LastSlot = SlotType.Bar2;
        game.Run(logic.ChangeScore(30000));
        Assert.Contains("GET /result?store=3&machine=7&type=3&prize=30000", log.ToString());
    }

    [Fact]
    public void GamePlaysOnWithTheServerDown()
    {
        using Game game = new Game();
        // Nothing listens on this port, yet the credit must still fall by three spins of 300, and
        // no event may arrive.
        game.Logic.m_ServerUrl = FreeUrl();
        Play(game, () => game.Logic.m_Credit <= 10000 - 3 * 300);
        Assert.Empty(game.Logic.m_EventList);
    }
}
