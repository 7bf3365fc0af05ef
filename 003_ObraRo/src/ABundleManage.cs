/*
 * Downloads asset bundles through Unity's WWW cache and keeps each one under a key taken from its
 * file name, so other code can load assets from it by that key. ABundleLoader is the static entry
 * point: it checks s_Patch and then forwards each call to the single ABundleManager instance. That
 * manager holds the key-to-ABundle dictionary and runs one coroutine per LoadWWWBundle call. When
 * a download finishes, the coroutine puts the bundle into the entry that was registered before it
 * started, then reports to the stored listener. The listener and method name sit in one shared
 * field pair, so the latest LoadWWWBundle call decides who is told.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Wraps one AssetBundle with its path and version; the entry exists before its download ends, so
/// every access returns false or null while AB is still unset.
/// </summary>
public class ABundle
{
    public AssetBundle AB;
    public string strFilePath;
    public int nVersion;

    public bool Contains(string name)
    {
        if (null == AB)
        {
            return false;
        }

        return AB.Contains(name);
    }

    public Object[] LoadAll()
    {
        if (null == AB)
        {
            return null;
        }

        return AB.LoadAll();
    }

    public Object Load(string name, System.Type type)
    {
        if (null == AB)
        {
            return null;
        }

        return AB.Load(name, type);
    }

    public void setAssetBundle(AssetBundle ab)
    {
        AB = ab;
    }

    /// <summary>
    /// Unload(false) frees the bundle's data but keeps objects already loaded from it; AB itself is
    /// left set.
    /// </summary>
    public void Release()
    {
        if (null != AB)
        {
            AB.Unload(false);
        }
    }
};

public class ABundleLoader
{
    public static PATCH s_Patch;

    /// <summary>
    /// Throws unless s_Patch equals PATCH.on; otherwise it returns null for an unknown key, as
    /// ABundleManager.Load does.
    /// </summary>
    public static UnityEngine.Object Load(string key, string name, System.Type type)
    {
        if (s_Patch != PATCH.on)
        {
            throw new System.Exception();
        }

        Object retObj = NeverDieMonoSingleton<ABundleManager>.Instance.Load(key, name, type);

        return retObj;
    }

    // The other names callers use for Load and LoadAll.
    public static UnityEngine.Object LoadAsset(string key, string name, System.Type type) { return Load(key, name, type); }
    public static UnityEngine.Object GetAssetFromBundle(string key, string name, System.Type type) { return Load(key, name, type); }
    public static UnityEngine.Object LoadRes(string key, string name, System.Type type) { return Load(key, name, type); }
    public static Object[] GetBundle(string key) { return LoadAll(key); }

    public static Object[] LoadAll(string key)
    {
        if (s_Patch != PATCH.on)
        {
            throw new System.Exception();
        }

        return NeverDieMonoSingleton<ABundleManager>.Instance.LoadAll(key);
    }

    public static void ReleaseRenderObject()
    {
        NeverDieMonoSingleton<ABundleManager>.Instance.UnloadRenderObject();
    }
};

public class ABundleManager : NeverDieMonoSingleton<ABundleManager>
{
    Dictionary<string, ABundle> aBundleDic = new Dictionary<string, ABundle>();

    GameObject eventListener_;
    string methodName_;

    WWW www_;

    /// <summary>
    /// Reports on the most recent WWW only: 0 before any download has started, 1 once it is done,
    /// and otherwise its fractional progress.
    /// </summary>
    public float GetProgress()
    {
        if (null == www_)
        {
            return 0.0f;
        }

        if (www_.isDone)
        {
            return 1.0f;
        }
        else
        {
            return www_.progress;
        }
    }
    public Object[] LoadAll(string key)
    {
        if (!aBundleDic.ContainsKey(key))
        {
            return null;
        }

        return aBundleDic[key].LoadAll();
    }

    public Object Load(string key, string name, System.Type type)
    {
        if (!aBundleDic.ContainsKey(key))
        {
            return null;
        }

        return aBundleDic[key].Load(name, type);
    }

    /// <summary>
    /// Releases every bundle whose key contains "ro_" anywhere, not only at the start, and leaves
    /// their entries in the dictionary.
    /// </summary>
    public void UnloadRenderObject()
    {
        foreach (KeyValuePair<string, ABundle> item in aBundleDic)
        {
            switch (item.Key.Contains("ro_"))
            {
                case true:
                    {
                        item.Value.Release();
                        break;
                    }
                case false:
                    {
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Registers the entry before the coroutine starts, because LoadABundle looks the key up again
    /// and throws if it is missing. A later call for the same key replaces the earlier entry.
    /// </summary>
    public void LoadWWWBundle(string path, int version, int crc, GameObject eventListener, string methodName)
    {
        ABundle newAB = new ABundle();
        newAB.nVersion = version;
        newAB.strFilePath = path;

        ABundle ab = newAB;

        string keyName = GetRealFileBody(path);

        aBundleDic[keyName] = ab;

        // 이벤트 리스너, 메서드 이름을 임시 저장해 놓는다.
        // BundleManager가 로딩이 끝났을 때, 이벤트 리스너에 보낸다.
        eventListener_ = eventListener;
        methodName_ = methodName;

        UnityEngine.Coroutine result = StartCoroutine(LoadABundle(new KeyValuePair<string, int>(path, version), crc));
    }

    public string GetRealFileBody(string path)
    {
        // For "a/b/ro_hero_3", the last slash is at 3 and the last underscore at 11, so firstIndex
        // is 4 and endIndex is 10, which gives "ro_hero". If the last underscore comes before the
        // last slash, the length is negative and Substring throws.
        int firstIndex = path.LastIndexOf("/") + 1;
        int endIndex = path.LastIndexOf("_") - 1;

        string name = path.Substring(firstIndex, endIndex - firstIndex + 1);

        return name;
    }

    IEnumerator LoadABundle(KeyValuePair<string, int> pair, int crc)
    {
        // Wait for the Caching system to be ready
        while (!Caching.ready)
        {
            yield return null;
        }

        // Load the AssetBundle file from Cache if it exists with the same version or download and store it in the cache

        uint crcConvert = (uint)crc;

        www_ = WWW.LoadFromCacheOrDownload(pair.Key, pair.Value, crcConvert);
        yield return www_;

        if (www_.isDone)
        {
            if (string.IsNullOrEmpty(www_.error))
            {
                // 로딩을 성공적으로 마쳐면 대응되는 ABundle에 대입한다.
                string keyName = GetRealFileBody(pair.Key);

                if (!aBundleDic.ContainsKey(keyName))
                {
                    throw new System.Exception();
                }

                ABundle currentABundle = aBundleDic[keyName];

                currentABundle.setAssetBundle(www_.assetBundle);

                // 로딩이 끝났으면, 메시지를 보내서 다음 번들을 로드한다.
                eventListener_.SendMessage(methodName_, string.Empty, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                // 로딩 실패했을 때는 오류 메시지를 보낸다.
                eventListener_.SendMessage(methodName_, www_.error, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
