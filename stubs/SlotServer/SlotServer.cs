// Stand-in of the game's server: a console program on 127.0.0.1 at the port that its command line gives. It hands out
// the events queued in a file (one EventDats JSON a line) at /event, one a request and an empty answer when none is
// left; /status, /result and /login answer empty. Every request is printed with its query.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public sealed class SlotServer : IDisposable
{
    private readonly HttpListener m_Listener = new HttpListener();
    private readonly ConcurrentQueue<string> m_Events = new ConcurrentQueue<string>();
    private readonly TextWriter m_Log;

    public SlotServer(int port, string eventsFile, TextWriter log)
    {
        if (eventsFile != null)
            foreach (string line in File.ReadAllLines(eventsFile))
                if (line.Trim().Length > 0)
                    m_Events.Enqueue(line.Trim());
        m_Log = log;
        m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        m_Listener.Start();
        Thread serve = new Thread(Serve);
        serve.IsBackground = true;
        serve.Start();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = m_Listener.GetContext();
            }
            catch (Exception)
            {
                return; // closed
            }
            string answer = "";
            if (context.Request.Url.AbsolutePath == "/event" && !m_Events.TryDequeue(out answer))
                answer = "";
            m_Log.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        m_Listener.Close();
    }

    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: SlotServer PORT [EVENTS_FILE]");
            return 2;
        }
        using SlotServer server = new SlotServer(int.Parse(args[0]), args.Length > 1 ? args[1] : null, Console.Out);
        Console.WriteLine("listening on http://127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
