// Stand-in of the Unity engine: the game's data and the network. PlayerPrefs in a file under
// persistentDataPath; Resources and TextAsset from Application.dataPath + "/Resources"; an
// AssetBundle is a zip archive of such files, kept by Caching under persistentDataPath; WWW and
// WWWForm make real HTTP requests (System.Net.Http) that coroutines poll with isDone.
//
// Prefabs: there are no prefab files. Resources.assetLoader (set by the start program) is asked
// first for every Resources.Load path (and "bundle/name" for AssetBundle.Load); GameObjects it
// creates are assets, as a prefab is: no script of theirs runs and no Find sees them, until
// Instantiate makes a live copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                    }
                return values;
            }
        }
        /// <summary>
        /// Save is the only method of this class that writes the file; Unity also saves PlayerPrefs
        /// by itself when the application quits.
        /// </summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, lines);
        }
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value.ToString();
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        public static void SetFloat(string key, float value) => Values[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) =>
            Values.TryGetValue(key, out string v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] data) { this.data = data; }
        public byte[] bytes => data;
        public string text => new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');
        public override string ToString() => text;
    }

    public static class Resources
    {
        /// <summary>The host's prefabs: (path, type) to an asset, or null when it has none.</summary>
        public static Func<string, Type, Object> assetLoader;
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static string Root => Path.Combine(Application.dataPath, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue(path, out Object o) && o && systemTypeInstance.IsInstanceOfType(o)) return o;
            o = LoadAsset(path, systemTypeInstance);
            if (o == null)
            {
                string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? ""), file = Path.GetFileName(path);
                if (Directory.Exists(dir))
                    foreach (string f in Directory.GetFiles(dir, file + ".*"))
                        if (Path.GetFileNameWithoutExtension(f) == file && (o = FromFile(file, Path.GetExtension(f), File.ReadAllBytes(f), systemTypeInstance)) != null) break;
            }
            if (o != null) loaded[path] = o;
            return o;
        }
        internal static Object LoadAsset(string path, Type type)
        {
            if (assetLoader == null) return null;
            Engine.loadingAssets++;
            try { return assetLoader(path, type); }
            finally { Engine.loadingAssets--; }
        }
        /// <summary>An asset from a file's bytes: an image as Texture2D, anything else as TextAsset.</summary>
        internal static Object FromFile(string name, string ext, byte[] bytes, Type type)
        {
            ext = ext.ToLowerInvariant();
            Object o;
            if (ext == ".png" || ext == ".jpg")
            {
                var t = new Texture2D(0, 0);
                t.LoadImage(bytes);
                o = t;
            }
            else o = new TextAsset(bytes);
            o.name = name;
            return type.IsInstanceOfType(o) ? o : null;
        }
        /// <summary>
        /// The operation returned here is already done; in Unity, UnloadUnusedAssets completes over
        /// later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            foreach (string k in new List<string>(loaded.Keys)) if (!loaded[k]) loaded.Remove(k);
            GC.Collect();
            return new AsyncOperation { done = true };
        }
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var kv in new List<KeyValuePair<string, Object>>(loaded))
                if (kv.Value == assetToUnload) loaded.Remove(kv.Key);
        }
    }

    /// <summary>A bundle of assets: a zip archive whose entries are files, named without their extension.</summary>
    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, KeyValuePair<string, byte[]>> entries = new Dictionary<string, KeyValuePair<string, byte[]>>();
        internal AssetBundle(string bundleName, byte[] zip)
        {
            name = bundleName;
            using (var archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                foreach (ZipArchiveEntry e in archive.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    entries[Path.GetFileNameWithoutExtension(e.Name)] = new KeyValuePair<string, byte[]>(Path.GetExtension(e.Name), ms.ToArray());
                }
        }
        public bool Contains(string name) => entries.ContainsKey(name);
        public Object Load(string name) => Load(name, typeof(Object));
        public Object Load(string name, Type type) =>
            Resources.LoadAsset(this.name + "/" + name, type)
            ?? (entries.TryGetValue(name, out var e) ? Resources.FromFile(name, e.Key, e.Value, type) : null);
        public Object[] LoadAll()
        {
            var all = new List<Object>();
            foreach (string n in entries.Keys) { Object o = Load(n); if (o != null) all.Add(o); }
            return all.ToArray();
        }
        /// <summary>
        /// The argument is ignored: only the entries go, and objects already loaded from the bundle
        /// stay, unlike Unity's Unload(true), which destroys them.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) => entries.Clear();
    }

    /// <summary>Downloaded bundles, one file per url and version under persistentDataPath/Cache.</summary>
    public static class Caching
    {
        public static bool ready => true;
        internal static string FileFor(string url, int version)
        {
            var sb = new StringBuilder();
            foreach (char c in url) sb.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_');
            return Path.Combine(Application.persistentDataPath, "Cache", sb + "@" + version);
        }
        public static bool IsVersionCached(string url, int version) => File.Exists(FileFor(url, version));
        public static bool CleanCache()
        {
            string dir = Path.Combine(Application.persistentDataPath, "Cache");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            return true;
        }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public Hashtable headers => new Hashtable { { "Content-Type", "application/x-www-form-urlencoded" } };
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var kv in fields)
                    sb.Append(sb.Length > 0 ? "&" : "").Append(WWW.EscapeURL(kv.Key)).Append('=').Append(WWW.EscapeURL(kv.Value));
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    /// <summary>An HTTP request (GET, or POST with data) running in the background; isDone when it ends.</summary>
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        readonly Task task;
        byte[] result = new byte[0];
        string failure;
        string cacheFile;
        AssetBundle bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Hashtable headers)
        {
            this.url = url;
            task = Run(url, postData, headers);
        }
        WWW(string url, string cacheFile, uint crc = 0)
        {
            this.url = url;
            this.cacheFile = cacheFile;
            this.crc = crc;
            task = File.Exists(cacheFile) ? ReadFile(cacheFile) : Run(url, null, null);
        }
        readonly uint crc;

        /// <summary>CRC-32 (the zip polynomial) of data, as a bundle's crc is given (the host lists its bundles' crc with it).</summary>
        public static uint Crc32(byte[] data)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c >> 1) ^ (0xEDB88320 & (uint)-(int)(c & 1));
            }
            return ~c;
        }

        async Task Run(string url, byte[] postData, Hashtable headers)
        {
            try
            {
                if (url.StartsWith("file://")) { await ReadFile(new Uri(url).LocalPath); return; }
                var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (DictionaryEntry h in headers)
                    {
                        string k = h.Key.ToString(), v = h.Value?.ToString();
                        if (request.Content != null && k.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                        {
                            request.Content.Headers.Remove(k);
                            request.Content.Headers.TryAddWithoutValidation(k, v);
                        }
                        else request.Headers.TryAddWithoutValidation(k, v);
                    }
                using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token))
                {
                    result = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                if (failure == null && crc != 0 && Crc32(result) != crc)
                    failure = "CRC Mismatch. Provided " + crc.ToString("x") + ", calculated " + Crc32(result).ToString("x") + " from data. Will not load AssetBundle '" + url + "'";
                if (failure == null && cacheFile != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
                    File.WriteAllBytes(cacheFile, result);
                }
            }
            catch (Exception e) { failure = e is OperationCanceledException ? "Aborted" : e.Message; }
        }
        async Task ReadFile(string path)
        {
            try { result = await File.ReadAllBytesAsync(path); }
            catch (Exception e) { failure = e.Message; }
        }

        /// <summary>An asset bundle from the cache when this url and version were downloaded before, else downloaded and cached.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url, Caching.FileFor(url, version));
        /// <summary>As above; a crc other than 0 must be the CRC-32 of the bundle's bytes, else it is refused (error, not cached).</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) => new WWW(url, Caching.FileFor(url, version), crc);

        public string url { get; }
        public bool isDone => task.IsCompleted;
        /// <summary>
        /// Progress jumps from 0 to 1 when the request ends; Unity's WWW reports the fraction
        /// downloaded in between.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public string error => isDone ? failure : null;
        public byte[] bytes => isDone ? result : new byte[0];
        public string text => isDone ? new UTF8Encoding(false).GetString(result) : "";
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                if (isDone && failure == null) t.LoadImage(result);
                return t;
            }
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && isDone && failure == null)
                {
                    try { bundle = new AssetBundle(Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath), result); }
                    catch (InvalidDataException e) { Debug.LogError("not an asset bundle: " + url + ": " + e.Message); }
                }
                return bundle;
            }
        }
        public void Dispose() => cancel.Cancel();

        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    }
}
