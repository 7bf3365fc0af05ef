// Stand-in of the Unity engine: cameras, renderers, meshes, materials, textures, particles, fonts,
// GUI. Nothing is drawn; they keep the values the client sets, and a camera maps between world,
// viewport and screen points.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, Default = 7 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public static Camera[] allCameras => Array.ConvertAll(Object.FindObjectsOfType(typeof(Camera)), o => (Camera)o)
            .Where(c => c.enabled);

        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 1f;
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        public TransparencySortMode transparencySortMode { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float pixelWidth => targetTexture != null ? targetTexture.width : Screen.width * rect.width;
        public float pixelHeight => targetTexture != null ? targetTexture.height : Screen.height * rect.height;
        float? fixedAspect;
        public float aspect { get => fixedAspect ?? pixelWidth / pixelHeight; set => fixedAspect = value; }
        /// <summary>
        /// Render draws nothing here; Unity renders the camera's view into its target.
        /// </summary>
        public void Render() { }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = orthographic ? orthographicSize : v.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            if (h == 0) h = 1e-6f;
            return new Vector3(v.x / (2f * h * aspect) + 0.5f, v.y / (2f * h) + 0.5f, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float h = orthographic ? orthographicSize : p.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            var v = new Vector3((p.x - 0.5f) * 2f * h * aspect, (p.y - 0.5f) * 2f * h, p.z);
            return transform.position + transform.rotation * v;
        }
        public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * pixelWidth + rect.x * Screen.width, p.y * pixelHeight + rect.y * Screen.height, p.z);
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3((p.x - rect.x * Screen.width) / pixelWidth, (p.y - rect.y * Screen.height) / pixelHeight, p.z);
        public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
    }

    static class ArrayWhere
    {
        internal static T[] Where<T>(this T[] a, Predicate<T> p) => Array.FindAll(a, p);
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material((Shader)null);
        /// <summary>
        /// The bounds are a zero-size box at the position; Unity's enclose the rendered geometry.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }
    public class MeshRenderer : Renderer { }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
    }
    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();
        public void SetVertexCount(int count) { while (points.Count < count) points.Add(Vector3.zero); points.RemoveRange(count, points.Count - count); }
        public void SetPosition(int index, Vector3 position) { if (index >= points.Count) SetVertexCount(index + 1); points[index] = position; }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get => mesh; set => mesh = value; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Color[] colors { get; set; } = new Color[0];
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; normals = new Vector3[0]; colors = new Color[0]; }
        public void RecalculateNormals()
        {
            var n = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                Vector3 a = vertices[triangles[i]], b = vertices[triangles[i + 1]], c = vertices[triangles[i + 2]];
                Vector3 f = Vector3.Cross(b - a, c - a);
                n[triangles[i]] += f; n[triangles[i + 1]] += f; n[triangles[i + 2]] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }
    }

    public sealed class Shader : Object
    {
        static readonly HashSet<string> keywords = new HashSet<string>();
        /// <summary>
        /// Any name yields a new shader here, while Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static void EnableKeyword(string keyword) => keywords.Add(keyword);
        public static void DisableKeyword(string keyword) => keywords.Remove(keyword);
    }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; name = source.name; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 3000;
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
        }
        static Texture2D white;
        public static Texture2D whiteTexture
        {
            get
            {
                if (white != null) return white;
                white = new Texture2D(4, 4);
                for (int i = 0; i < 16; i++) white.SetPixel(i % 4, i / 4, Color.white);
                return white;
            }
        }
        public TextureFormat format { get; }
        /// <summary>The encoded image this texture came from (a file or a download), kept as is.</summary>
        internal byte[] encoded;
        /// <summary>Keeps the image; a PNG's size is read from its header.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only PNG data is accepted and no pixels are decoded, so reads see clear pixels;
            // Unity also loads JPG and decodes the image.
            if (data == null || data.Length < 24 || data[0] != 137 || data[1] != 80) return false;
            encoded = data;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            pixels = null;
            return true;
        }
        Color[] Pixels => pixels ?? (pixels = new Color[width * height]);
        public void SetPixel(int x, int y, Color c) { Pixels[y * width + x] = c; encoded = null; }
        /// <summary>Reads from the active render target: nothing is drawn here, so the pixels read clear.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    if (x + destX < width && y + destY < height) Pixels[(y + destY) * width + x + destX] = Color.clear;
            encoded = null;
        }
        public void Apply() { }
        public byte[] EncodeToPNG() => encoded ?? Png.Encode(width, height, Pixels);
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; this.format = format; }
        public RenderTextureFormat format { get; }
        public static RenderTexture active { get; set; }
        public bool Create() => true;
        public void Release() { }
    }

    /// <summary>A minimal PNG writer (RGBA8, no filtering) for EncodeToPNG.</summary>
    static class Png
    {
        internal static byte[] Encode(int w, int h, Color[] px)
        {
            var raw = new System.IO.MemoryStream();
            for (int y = h - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) { Color32 c = px[y * w + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var z = new System.IO.MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true)) raw.WriteTo(zs);
            var o = new System.IO.MemoryStream();
            o.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            BE(ihdr, 0, (uint)w); BE(ihdr, 4, (uint)h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(o, "IHDR", ihdr); Chunk(o, "IDAT", z.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }
        static void BE(byte[] b, int i, uint v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
        static void Chunk(System.IO.Stream o, string type, byte[] data)
        {
            var head = new byte[8];
            BE(head, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            o.Write(head); o.Write(data);
            uint crc = 0xffffffff;
            foreach (byte b in new ArraySegment<byte>(head, 4, 4)) crc = Crc(crc, b);
            foreach (byte b in data) crc = Crc(crc, b);
            var t = new byte[4]; BE(t, 0, ~crc); o.Write(t);
        }
        static uint Crc(uint c, byte b)
        {
            c ^= b;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
            return c;
        }
    }

    /// <summary>Nothing is simulated beyond its clock: it plays from Play for duration (for ever when
    /// looping), and its particles live startLifetime seconds after their emission.</summary>
    public class ParticleSystem : Component
    {
        bool playing;
        float playStart, aliveUntil = float.NegativeInfinity;
        public bool loop { get; set; } = true;
        public bool enableEmission { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public float startRotation { get; set; }
        public float emissionRate { get; set; } = 10f;
        public float time
        {
            get { float t = Time.time - playStart; return loop ? t % duration : Math.Min(t, duration); }
            set => playStart = Time.time - value;
        }
        public bool isPlaying => playing && (loop || Time.time < playStart + duration);
        public void Play() => Play(true);
        public void Play(bool withChildren) { if (!isPlaying) { playing = true; playStart = Time.time; } if (withChildren) Children(p => p.Play(false)); }
        public void Stop() { Emitted(); playing = false; }
        public void Clear(bool withChildren) { aliveUntil = float.NegativeInfinity; if (withChildren) Children(p => p.Clear(false)); }
        public void Emit(int count) { if (count > 0) aliveUntil = Math.Max(aliveUntil, Time.time + startLifetime); }
        public bool IsAlive(bool withChildren)
        {
            bool alive = isPlaying || Time.time < aliveUntil
                || (playing && enableEmission && Time.time < playStart + duration + startLifetime);
            if (withChildren) Children(p => alive |= p.IsAlive(false));
            return alive;
        }
        void Emitted() { if (isPlaying && enableEmission) aliveUntil = Math.Max(aliveUntil, Time.time + startLifetime); }
        void Children(Action<ParticleSystem> f)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) f(p);
        }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public sealed class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic => true;
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            // Every character gets fixed metrics, half the size wide, and true; Unity returns
            // false for a character not yet in the font texture.
            info = new CharacterInfo { index = ch, size = size, style = style, width = size * 0.5f, vert = new Rect(0, 0, size * 0.5f, -size), uv = new Rect(0, 0, 0, 0) };
            return true;
        }
    }

    public struct CharacterInfo
    {
        public int index, size;
        public FontStyle style;
        public float width;
        public Rect vert, uv;
        public bool flipped;
    }

    public static class GUI
    {
        public static int depth { get; set; }
        public static Color color { get; set; } = Color.white;
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class GUILayout
    {
        /// <summary>
        /// The text goes to the log here; Unity draws the label and logs nothing.
        /// </summary>
        public static void Label(string text, params object[] options) => Debug.Log(text);
        /// <summary>
        /// Never reports a click; Unity returns true in the frame the button is clicked.
        /// </summary>
        public static bool Button(string text, params object[] options) => false;
        public static void BeginHorizontal(params object[] options) { }
        public static void EndHorizontal() { }
    }
}
