// Stand-in for Unity's textures and sprites (UnityEngine.Texture, Texture2D, RenderTexture, Sprite): pixels kept in memory. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4 }
    public enum RenderTextureFormat { Default = 7 }
    public enum RenderTextureReadWrite { Linear = 1 }
    public enum SpriteMeshType { Tight = 1 }

    public class Texture : Object
    {
        internal int w, h;
        internal Color32[] px;
        public virtual int width => w;
        public virtual int height => h;
        internal void Alloc(int nw, int nh) { w = Math.Max(0, nw); h = Math.Max(0, nh); px = new Color32[w * h]; }
        internal Color32 Pixel(int x, int y) => px == null || w == 0 || h == 0 ? default : px[Math.Clamp(y, 0, h - 1) * w + Math.Clamp(x, 0, w - 1)];
        internal void Pixel(int x, int y, Color32 c) { if (px != null && x >= 0 && y >= 0 && x < w && y < h) px[y * w + x] = c; }
    }

    public class Texture2D : Texture
    {
        byte[] image;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The format and mip chain arguments are ignored, so pixels are always held as Color32
        /// values; Unity honours both.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { Alloc(width, height); }
        /// <summary>
        /// Apply only drops any loaded image bytes, so later encodes are built from the pixel
        /// array; Unity's Apply uploads the pixels to the GPU instead.
        /// </summary>
        public void Apply() { image = null; }
        // reads from RenderTexture.active (bottom-left origin)
        public void ReadPixels(Rect source, int destX, int destY)
        {
            var rt = RenderTexture.active;
            // With no active RenderTexture this returns without writing anything, unlike Unity,
            // which then reads from the screen.
            if (rt == null) return;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    Pixel(destX + x, destY + y, rt.Pixel((int)source.x + x, (int)source.y + y));
        }

        // keeps the encoded bytes; the size comes from a PNG or JPEG header (pixels are not decoded)
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || !ReadSize(data, out int iw, out int ih)) return false;
            Alloc(iw, ih);
            image = (byte[])data.Clone();
            return true;
        }
        /// <summary>
        /// Between LoadImage and Apply, pixel writes such as ReadPixels do not show up here,
        /// because the loaded PNG bytes come back unchanged; Unity encodes the current pixels.
        /// </summary>
        public byte[] EncodeToPNG() => image != null && IsPng(image) ? (byte[])image.Clone() : Png();
        // no JPEG encoder here: the loaded JPEG bytes, else the PNG encoding
        public byte[] EncodeToJPG() => image != null && IsJpeg(image) ? (byte[])image.Clone() : EncodeToPNG();

        static bool IsPng(byte[] d) => d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G';
        static bool IsJpeg(byte[] d) => d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8;
        static int BE(byte[] d, int i, int n) { int v = 0; for (int k = 0; k < n; k++) v = v << 8 | d[i + k]; return v; }
        static bool ReadSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (IsPng(d)) { w = BE(d, 16, 4); h = BE(d, 20, 4); return true; }
            if (!IsJpeg(d)) return false;
            for (int i = 2; i + 9 < d.Length;)
            {
                if (d[i] != 0xFF) { i++; continue; }
                int m = d[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC) { h = BE(d, i + 5, 2); w = BE(d, i + 7, 2); return true; }
                i += 2 + BE(d, i + 2, 2);
            }
            return false;
        }

        byte[] Png()
        {
            var raw = new MemoryStream();
            for (int y = h - 1; y >= 0; y--) // PNG rows go top-down
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) { var c = px[y * w + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var o = new MemoryStream();
            o.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var ihdr = new byte[13];
            Put(ihdr, 0, w); Put(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(o, "IHDR", ihdr); Chunk(o, "IDAT", z.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }
        static void Put(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
        static void Chunk(Stream o, string type, byte[] data)
        {
            var b = new byte[12 + data.Length];
            Put(b, 0, data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            Put(b, 8 + data.Length, (int)~crc);
            o.Write(b, 0, b.Length);
        }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();
        public static RenderTexture active;
        public int depth;
        public RenderTextureFormat format;
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { Alloc(width, height); this.depth = depth; this.format = format; }
        /// <summary>
        /// The readWrite argument is ignored, so a pooled texture is matched on size, depth and
        /// format only; Unity also keeps the colour-space setting apart.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            lock (pool)
            {
                int i = pool.FindIndex(t => t.w == width && t.h == height && t.depth == depth && t.format == format);
                if (i < 0) return new RenderTexture(width, height, depth, format);
                var r = pool[i]; pool.RemoveAt(i);
                return r;
            }
        }
        public static void ReleaseTemporary(RenderTexture t) { if (t != null) lock (pool) if (!pool.Contains(t)) pool.Add(t); }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            if (texture == null) return null;
            return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit > 0 ? pixelsPerUnit : 100f, name = texture.name };
        }
    }
}
