// Stand-in for Android.Graphics (Mono.Android): colours, paint and typefaces as values; a canvas here paints nothing (the device prints state as text); bitmaps keep their encoded bytes.
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) => this.argb = argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color Green => new Color(unchecked((int)0xFF00FF00));

        public static Color ParseColor(string colorString)
        {
            // Android requires the leading '#' and also accepts colour names such as "red"; here
            // the '#' is optional, and a name fails in uint.Parse with a FormatException rather
            // than an IllegalArgumentException.
            var hex = colorString.TrimStart('#');
            var value = uint.Parse(hex, NumberStyles.HexNumber);
            if (hex.Length == 6) value |= 0xFF000000;
            else if (hex.Length != 8) throw new ArgumentException("Unknown color");
            return new Color(unchecked((int)value));
        }

        public static implicit operator int(Color color) => color.argb;
        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;
        public override bool Equals(object obj) => obj is Color c && c.argb == argb;
        public override int GetHashCode() => argb;
    }

    public enum TypefaceStyle { Italic = 2 }

    public class Typeface : Java.Lang.Object
    {
        internal readonly string Path;
        Typeface(string path) => Path = path;

        public static Typeface Default { get; } = new Typeface(null);

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
    }

    public class Paint : Java.Lang.Object
    {
        public bool AntiAlias { get; set; }
        public Color Color { get; set; }
        public float TextSize { get; set; }
    }

    public class Canvas : Java.Lang.Object
    {
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawText(string text, int start, int end, float x, float y, Paint paint) => DrawText(text.Substring(start, end - start), x, y, paint);
        public void DrawText(string text, float x, float y, Paint paint) { }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }
    }

    public class RectF : Java.Lang.Object
    {
        internal RectF() { }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        /// <summary>
        /// Always returns a Bitmap, whose width and height stay 0 when no PNG or JPEG size is
        /// found, whereas Android returns null for data it cannot decode.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return new Bitmap(bytes);
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        readonly byte[] data;

        internal Bitmap(byte[] data)
        {
            this.data = data;
            // PNG: IHDR at 16; JPEG: the first SOFn segment.
            if (data.Length > 24 && data[0] == 0x89 && data[1] == (byte)'P')
            {
                Width = Big(data, 16, 4);
                Height = Big(data, 20, 4);
            }
            else if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
                for (int i = 2; i + 9 < data.Length && data[i] == 0xFF; i += 2 + Big(data, i + 2, 2))
                    if (data[i + 1] >= 0xC0 && data[i + 1] <= 0xC3)
                    {
                        Height = Big(data, i + 5, 2);
                        Width = Big(data, i + 7, 2);
                        break;
                    }
        }

        static int Big(byte[] d, int at, int n)
        {
            int v = 0;
            for (int i = 0; i < n; i++) v = (v << 8) | d[at + i];
            return v;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        // Pixels are not resampled here: the scaled bitmap reports its new size and keeps the encoded image.
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
            => new Bitmap(src.data) { Width = dstWidth, Height = dstHeight };

        /// <summary>
        /// Writes the stored encoded bytes unchanged and ignores format and quality, whereas
        /// Android re-encodes the pixels.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(data, 0, data.Length);
            return true;
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }
            public static CompressFormat Jpeg { get; } = new CompressFormat();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables.Shapes
{
    internal class Placeholder { }
}
