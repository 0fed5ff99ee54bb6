// Stand-in for Unity's textures and sound: a texture is its size and bytes (EncodeToPNG writes a
// blank PNG of that size unless it holds loaded PNG bytes); sound plays silently, but isPlaying,
// loop and volume behave, a clip lasting its length in the host's game time.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] png;
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }

        // Takes the size from the PNG header; other data is refused, as Unity does.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != (byte)'P' || data[2] != (byte)'N' || data[3] != (byte)'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            png = data;
            return true;
        }

        // The renderer's stand-in draws nothing: what is read from the screen is blank.
        public void ReadPixels(Rect source, int destX, int destY) { png = null; }
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            if (png != null) return (byte[])png.Clone();
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            MemoryStream file = new MemoryStream();
            file.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            Put(header, 0, width); Put(header, 4, height);
            header[8] = 8; header[9] = 2;
            Chunk(file, "IHDR", header);
            Chunk(file, "IDAT", raw.ToArray());
            Chunk(file, "IEND", new byte[0]);
            return file.ToArray();
        }
        static void Put(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(MemoryStream file, string type, byte[] data)
        {
            byte[] b = new byte[12 + data.Length];
            Put(b, 0, data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            Array.Copy(data, 0, b, 8, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            Put(b, 8 + data.Length, (int)~crc);
            file.Write(b, 0, b.Length);
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        float[] data = new float[0];
        int data_Length;
        /// <summary>A blank clip of lengthSamples silent samples (art is a placeholder), which SetData may fill.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.data_Length = lengthSamples * channels;
            clip.length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
            return clip;
        }
        public bool SetData(float[] samples, int offsetSamples)
        {
            if (data.Length != data_Length) data = new float[data_Length];
            System.Array.Copy(samples, 0, data, offsetSamples, System.Math.Min(samples.Length, data.Length - offsetSamples));
            return true;
        }
        public bool GetData(float[] samples, int offsetSamples)
        {
            System.Array.Copy(data, offsetSamples, samples, 0, System.Math.Min(samples.Length, data.Length - offsetSamples));
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        float _volume = 1f, started;
        bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get { return _volume; } set { _volume = Mathf.Clamp(value, 0f, 1f); } }
        public bool isPlaying { get { return playing && clip != null && (loop || Host.time - started < clip.length); } }
        public void Play() { playing = true; started = Host.time; }
        public void Stop() { playing = false; }
    }
}
