using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// The host that does the Unity player's part: it registers the "Slot" scene, creates the first scene (LoadingScene)
/// and steps frames of 1/30 s of game time until Application.Quit, showing the screen as text.
/// </summary>
public static class Program
{
    public const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        double speed = 1;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--speed")
                speed = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
            else
                throw new ArgumentException("unknown option " + args[i]);
        }

        Engine.RegisterScene("Slot", () => SlotScene.Build());
        new GameObject("Loading").AddComponent<LoadingScene>();

        ScreenView view = new ScreenView();
        Stopwatch clock = Stopwatch.StartNew();
        for (long frame = 1; !Engine.quitRequested; frame++)
        {
            Engine.Step(FrameTime);
            view.Show();
            double ahead = frame * FrameTime / speed - clock.Elapsed.TotalSeconds;
            if (ahead > 0)
                Thread.Sleep(TimeSpan.FromSeconds(ahead));
        }
        return 0;
    }
}

/// <summary>The screen as text: a line for each thing that changes on it.</summary>
public class ScreenView
{
    private int m_Width;
    private string m_Labels;

    public ScreenView()
    {
        Engine.triggered += (animator, trigger) =>
        {
            if (trigger != "End")
                Console.WriteLine("effect: " + trigger);
        };
    }

    public void Show()
    {
        if (Screen.width != m_Width)
        {
            m_Width = Screen.width;
            Console.WriteLine("screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " full screen" : " window"));
        }
        Logic logic = UnityEngine.Object.FindObjectOfType<Logic>();
        if (logic == null)
            return;

        // 점수가 올라가는 동안은 줄을 찍지 않고, 라벨이 새 값에 멈췄을 때 한 줄.
        string labels = "credit " + logic.m_Credits.m_Text.text + "  score " + logic.m_Scores.m_ScoreText.text;
        if (labels != m_Labels && !logic.m_IsChangeScore)
        {
            m_Labels = labels;
            StringBuilder line = new StringBuilder(labels);
            line.Append("  prize ").Append(logic.m_PrizeScores.m_PrizeScoreText.text).Append("  |");
            foreach (SlotItem[] row in new[] { logic.m_Slot1Item, logic.m_Slot2Item, logic.m_Slot3Item })
            {
                foreach (SlotItem item in row)
                    line.Append(' ').Append(item.m_Info == null ? "-" : item.m_Info.m_Type.ToString());
                line.Append(" |");
            }
            Console.WriteLine(line);
        }
    }
}
