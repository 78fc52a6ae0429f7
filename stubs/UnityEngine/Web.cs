// Stand-in of the Unity engine for running the game's scripts without Unity: downloads, asset bundles and JSON.
// A download is real, made by .NET's own client (file://, http:// and ftp:// addresses). A Unity bundle's format is
// the engine's own, so this stand-in's bundle is a text file that lists its assets' names, one a line ('#' starts a
// comment), and a listed asset comes out as a GameObject of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, s_Options);
        }
    }

    public static class Caching
    {
        public static bool ready { get { return true; } }
    }

    /// <summary>`yield return www` waits until the download is done.</summary>
    public class WWW : IEnumerator, IDisposable
    {
#pragma warning disable SYSLIB0014 // WebClient is the .NET client that also fetches file:// and ftp:// addresses.
        private readonly WebClient m_Client = new WebClient();
#pragma warning restore SYSLIB0014
        private readonly Task<byte[]> m_Download;
        private float m_Progress;

        public WWW(string url)
        {
            m_Client.DownloadProgressChanged += (sender, e) =>
            {
                if (e.TotalBytesToReceive > 0)
                    m_Progress = (float)e.BytesReceived / e.TotalBytesToReceive;
            };
            try
            {
                m_Download = m_Client.DownloadDataTaskAsync(new Uri(url));
            }
            catch (Exception e)
            {
                m_Download = Task.FromException<byte[]>(e);
            }
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW(url);
        }

        public bool isDone { get { return m_Download.IsCompleted; } }
        public float progress { get { return isDone ? 1f : m_Progress; } }

        /// <summary>null, or why the download failed.</summary>
        public string error
        {
            get { return m_Download.IsFaulted ? m_Download.Exception.GetBaseException().Message : null; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Download.Result); }
        }

        public AssetBundle assetBundle
        {
            get { return new AssetBundle(text); }
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return !isDone;
        }

        public void Reset()
        {
        }

        public void Dispose()
        {
            m_Client.Dispose();
        }
    }

    public class AssetBundle : Object
    {
        private readonly List<string> m_Assets = new List<string>();

        internal AssetBundle(string list)
        {
            foreach (string line in list.Split('\n'))
            {
                string asset = line.Trim();
                if (asset.Length > 0 && !asset.StartsWith("#"))
                    m_Assets.Add(asset);
            }
        }

        /// <summary>The request's asset is the listed asset of that name, or null.</summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            if (m_Assets.Contains(name))
                request.asset = new GameObject(name, false);
            return request;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Assets.Clear();
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
