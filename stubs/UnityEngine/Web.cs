// Stand-in of the Unity engine for running the game's scripts without Unity: downloads and asset bundles.
using System;
using System.Collections;

namespace UnityEngine
{
    public static class Caching
    {
        public static bool ready { get { return true; } }
    }

    public class WWW : IEnumerator, IDisposable
    {
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            throw new NotImplementedException();
        }

        public bool isDone { get; private set; }
        public float progress { get; private set; }
        public string error { get; private set; }
        public AssetBundle assetBundle { get; private set; }
        public object Current { get { return null; } }
        public bool MoveNext() { return !isDone; }
        public void Reset() { }
        public void Dispose() { }
    }

    public class AssetBundle : Object
    {
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { throw new NotImplementedException(); }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
