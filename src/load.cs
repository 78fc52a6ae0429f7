/*
 * Fetches four asset bundle files in a fixed order through Unity's cache, updating a step label
 * and a fill-bar progress image. It then loads a "Main Camera" GameObject from the last bundle and
 * instantiates it. Any download error throws, which ends the coroutine before the later steps run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class load : MonoBehaviour
{
    public Image m_Img;
    public Text m_Txt;

    /// <summary>
    /// Base address; each request appends a fixed file name to it.
    /// </summary>
    public string BundleURL;
    /// <summary>
    /// Passed to LoadFromCacheOrDownload for every file; a cached copy stored under a different
    /// version is downloaded again.
    /// </summary>
    public int version;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadAssetBundle());
    }

    IEnumerator LoadAssetBundle()
    {
        // Cache requests are made only once Caching reports ready.
        while (!Caching.ready)
            yield return null;

        m_Txt.text = "1/4";
        using (var www = WWW.LoadFromCacheOrDownload(BundleURL + "/AssetBundles", version))
        {
            while (!www.isDone)
            {
                // progress runs from 0 to 1, which matches the fillAmount range directly.
                m_Img.fillAmount = www.progress;
                Debug.Log(www.progress);
                yield return null;
            }

            yield return www;
            if (www.error != null)
                throw new System.Exception("error" + www.error);
        }

        m_Txt.text = "2/4";
        using (var www = WWW.LoadFromCacheOrDownload(BundleURL + "/AssetBundles.manifest", version))
        {
            while (!www.isDone)
            {
                m_Img.fillAmount = www.progress;
                Debug.Log(www.progress);
                yield return null;
            }

            yield return www;
            if (www.error != null)
                throw new System.Exception("error" + www.error);
        }

        m_Txt.text = "3/4";
        using (var www = WWW.LoadFromCacheOrDownload(BundleURL + "/game.manifest", version))
        {
            while (!www.isDone)
            {
                m_Img.fillAmount = www.progress;
                Debug.Log(www.progress);
                yield return null;
            }

            yield return www;
            if (www.error != null)
                throw new System.Exception("error" + www.error);
        }

        m_Txt.text = "4/4";
        using (var www = WWW.LoadFromCacheOrDownload(BundleURL + "/game", version))
        {
            while (!www.isDone)
            {
                m_Img.fillAmount = www.progress;
                Debug.Log(www.progress);
                yield return null;
            }

            yield return www;
            if (www.isDone)
                Debug.Log("done");

            if (www.error != null)
                throw new System.Exception("error" + www.error);

            AssetBundle bundle = www.assetBundle;

            // The asset is looked up by name and type; if it is absent, request.asset is null and
            // nothing is instantiated.
            AssetBundleRequest request = bundle.LoadAssetAsync("Main Camera", typeof(GameObject));

            yield return request;
            if (request.asset != null)
            {
                GameObject cube = Instantiate(request.asset) as GameObject;

            }
            // Unload(false) releases the bundle but keeps assets already loaded from it, so the
            // instantiated object keeps its resources.
            bundle.Unload(false);
            www.Dispose();

            
        }
        Debug.Log("완료");       
    }
}
