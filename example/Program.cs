using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host that does the Unity player's part: it registers the "Slot" scene, creates the first scene (LoadingScene)
/// and steps frames of 1/30 s of game time until Application.Quit, showing the screen as text. Typed lines are the
/// clicks on the scene's buttons and the keys, one line one click.
/// </summary>
public static class Program
{
    public const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        double speed = 1;
        string bundles = null;
        string server = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--speed")
                speed = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
            else if (args[i] == "--bundles")
                bundles = args[i + 1];
            else if (args[i] == "--server")
                server = args[i + 1];
            else
                throw new ArgumentException("unknown option " + args[i]);
        }

        Engine.RegisterScene("Slot", () => SlotScene.Build().m_ServerUrl = server);
        if (bundles != null)
            LoaderScene(bundles);
        else
            new GameObject("Loading").AddComponent<LoadingScene>();

        ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                typed.Enqueue(line);
        });
        reader.IsBackground = true;
        reader.Start();

        ScreenView view = new ScreenView();
        Stopwatch clock = Stopwatch.StartNew();
        for (long frame = 1; !Engine.quitRequested; frame++)
        {
            while (typed.TryDequeue(out string line))
                Click(line);
            Engine.Step(FrameTime);
            view.Show();
            double ahead = frame * FrameTime / speed - clock.Elapsed.TotalSeconds;
            if (ahead > 0)
                Thread.Sleep(TimeSpan.FromSeconds(ahead));
        }
        return 0;
    }

    /// <summary>The asset-bundle loader's scene: `load` with its progress image and step text, fetching from url.</summary>
    public static load LoaderScene(string url)
    {
        load loader = new GameObject("Loader").AddComponent<load>();
        loader.m_Img = new GameObject("Progress").AddComponent<Image>();
        loader.m_Txt = new GameObject("Step").AddComponent<Text>();
        loader.BundleURL = url;
        return loader;
    }

    /// <summary>
    /// A typed line as the click that it stands for: the input fields are filled and Logic's handler is called, as
    /// the button wired to it in the inspector does. An exception is printed and the game goes on, as in Unity.
    /// </summary>
    public static void Click(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Logic logic = UnityEngine.Object.FindObjectOfType<Logic>();
        if (words.Length == 0 || logic == null)
            return;
        try
        {
            switch (words[0])
            {
                case "charge":
                    logic.m_ChargeInput.text = words.Length > 1 ? words[1] : "";
                    logic.MenuCharge();
                    break;
                case "menu":
                    logic.OnMenuBtn();
                    break;
                case "close":
                    logic.CloseMenu();
                    break;
                case "machine":
                    // 설정 버튼은 기계 설정 창에 있어, 창이 닫혀 있으면 누를 수 없다.
                    if (!logic.m_MachineSetObj.activeSelf)
                    {
                        Console.WriteLine("machine: the machine panel is closed");
                        break;
                    }
                    logic.m_StoreNumField.text = words.Length > 1 ? words[1] : "";
                    logic.m_MachineNumField.text = words.Length > 2 ? words[2] : "";
                    logic.SetMachine();
                    break;
                case "out":
                    logic.OnOutScore();
                    break;
                case "exit":
                    logic.OnExit();
                    break;
                case "key":
                    Engine.PressKey(Enum.Parse<KeyCode>(words[1], true));
                    break;
                default:
                    Console.WriteLine("commands: charge N, menu, close, machine STORE MACHINE, out, exit, key A, key B");
                    break;
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
    }
}

/// <summary>The screen as text: a line for each thing that changes on it.</summary>
public class ScreenView
{
    private int m_Width;
    private string m_Labels;
    private string m_Panels;
    private string m_LoadStep;

    public ScreenView()
    {
        Engine.triggered += (animator, trigger) =>
        {
            if (trigger != "End")
                Console.WriteLine("effect: " + trigger);
        };
        Engine.instantiated += obj => Console.WriteLine("instantiated: " + obj.name);
    }

    public void Show()
    {
        if (Screen.width != m_Width)
        {
            m_Width = Screen.width;
            Console.WriteLine("screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " full screen" : " window"));
        }
        load loader = UnityEngine.Object.FindObjectOfType<load>();
        if (loader != null && loader.m_Txt.text != m_LoadStep)
        {
            m_LoadStep = loader.m_Txt.text;
            Console.WriteLine("loading: " + m_LoadStep);
        }
        Logic logic = UnityEngine.Object.FindObjectOfType<Logic>();
        if (logic == null)
            return;

        GreenLineEft green = logic.m_GreenLineEft;
        string panels = "menu " + Shown(logic.m_MenuObj, "open", "closed") + ", machine panel " + Shown(logic.m_MachineSetObj, "open", "closed")
            + ", green lines " + Shown(green.m_FirstLineAni.gameObject, "on", "off") + " " + Shown(green.m_SecondLineAni.gameObject, "on", "off")
            + " " + Shown(green.m_ThirdLineAni.gameObject, "on", "off");
        if (panels != m_Panels)
        {
            m_Panels = panels;
            Console.WriteLine(panels);
        }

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

    private static string Shown(GameObject go, string shown, string hidden)
    {
        return go.activeSelf ? shown : hidden;
    }
}
