using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    private static string Bundles()
    {
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "bundles")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "stubs", "bundles");
    }

    private static string Load(string folder, out load loader)
    {
        Engine.Reset();
        string made = null;
        // made keeps the name of an instantiated object, and the loop below ends as soon as there
        // is one.
        Engine.instantiated += obj => made = obj.name;
        loader = Program.LoaderScene(new Uri(folder).AbsoluteUri);
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured so that a printed exception can end the loop and be returned.
        // The finally block restores the console even if a step throws.
        Console.SetOut(output);
        try
        {
            // The downloads are real, so the frames leave them time.
            for (int i = 0; i < 2000 && made == null && !output.ToString().Contains("Exception"); i++)
            {
                Engine.Step(Program.FrameTime);
                Thread.Sleep(5);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return made ?? output.ToString();
    }

    [Fact]
    public void LoaderInstantiatesTheMainCameraOutOfTheGameBundle()
    {
        Assert.Equal("Main Camera(Clone)", Load(Bundles(), out load loader));
        Assert.Equal("4/4", loader.m_Txt.text);
    }

    [Fact]
    public void LoaderEndsInTheDownloadsErrorWithoutTheGameBundle()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The folder holds every file but the game bundle, so that download is expected to fail
        // with its path in the printed exception.
        foreach (string name in new[] { "AssetBundles", "AssetBundles.manifest", "game.manifest" })
            File.Copy(Path.Combine(Bundles(), name), Path.Combine(folder, name));
        try
        {
            string output = Load(folder, out load loader);
            Assert.Contains("System.Exception: error", output);
            Assert.Contains(Path.Combine(folder, "game"), output);
            Assert.Equal("4/4", loader.m_Txt.text);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
