// Stands in for SignaturePad.Forms: a pad that keeps the strokes the device draws and gives them as a PNG image.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    /// <summary>
    /// Only Png is offered here, whereas the SignaturePad.Forms enum also has Jpeg.
    /// </summary>
    public enum SignatureImageFormat { Png }

    public class SignaturePadView : View
    {
        readonly List<Point[]> strokes = new List<Point[]>();

        public void AddStroke(IEnumerable<Point> points) => strokes.Add(points.ToArray());

        public void Clear() => strokes.Clear();

        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format)
        {
            if (strokes.Count == 0)
                return Task.FromResult<Stream>(null);
            var all = strokes.SelectMany(s => s).ToList();
            // The image spans from the origin to the largest stroke point plus 4 pixels and is
            // always black on white. The library's image calls, by contrast, can take stroke and
            // fill colours.
            int width = (int)all.Max(p => p.X) + 4, height = (int)all.Max(p => p.Y) + 4;
            var pixels = new bool[width, height];
            foreach (var stroke in strokes)
                for (int i = 0; i < stroke.Length; i++)
                    Line(pixels, stroke[i], stroke[Math.Max(0, i - 1)]);
            return Task.FromResult<Stream>(new MemoryStream(Png(pixels, width, height)));
        }

        static void Line(bool[,] pixels, Point a, Point b)
        {
            int steps = (int)Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)) + 1;
            for (int i = 0; i <= steps; i++)
            {
                int x = (int)Math.Round(a.X + (b.X - a.X) * i / steps), y = (int)Math.Round(a.Y + (b.Y - a.Y) * i / steps);
                for (int dx = 0; dx < 2; dx++)
                    for (int dy = 0; dy < 2; dy++)
                        if (x + dx >= 0 && y + dy >= 0)
                            pixels[x + dx, y + dy] = true;
            }
        }

        // Grayscale 8-bit PNG: black strokes on white.
        static byte[] Png(bool[,] pixels, int width, int height)
        {
            var raw = new MemoryStream();
            using (var zlib = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                {
                    zlib.WriteByte(0);
                    for (int x = 0; x < width; x++)
                        zlib.WriteByte(pixels[x, y] ? (byte)0 : (byte)255);
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var buffer = new byte[12 + data.Length];
            BigEndian(buffer, 0, (uint)data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, buffer, 4);
            data.CopyTo(buffer, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= buffer[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(buffer, 8 + data.Length, ~crc);
            png.Write(buffer);
        }

        static void BigEndian(byte[] buffer, int offset, uint value)
        {
            for (int i = 0; i < 4; i++)
                buffer[offset + i] = (byte)(value >> (24 - 8 * i));
        }
    }
}
