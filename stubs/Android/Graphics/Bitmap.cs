// Stand-in for Android.Graphics.Bitmap and BitmapFactory: the pixels live in a SkiaSharp SKBitmap.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content.Res;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public enum CompressFormat
        {
            Jpeg,
            Png
        }

        internal Bitmap(SKBitmap pixels)
        {
            Pixels = pixels;
        }

        internal SKBitmap Pixels { get; }

        public int Width => Pixels.Width;

        public int Height => Pixels.Height;

        // PNG ignores quality; JPEG has no alpha, so transparent pixels come out black as on Android.
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return Pixels.Encode(stream, format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);
        }

        public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream) =>
            Task.Run(() => Compress(format, quality, stream));

        // As Android, the same (immutable) bitmap comes back when the size does not change.
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (dstWidth == src.Width && dstHeight == src.Height)
                return src;
            var info = new SKImageInfo(dstWidth, dstHeight, src.Pixels.ColorType, src.Pixels.AlphaType);
            return new Bitmap(src.Pixels.Resize(info, new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }

        // Null for a missing resource, as Android; no density scaling.
        public static Bitmap DecodeResource(Resources res, int id)
        {
            try
            {
                return DecodeFile(Resources.PathOf(id));
            }
            catch (Resources.NotFoundException)
            {
                return null;
            }
        }

        // Null for a missing or unreadable file, as Android.
        public static Bitmap DecodeFile(string pathName)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(pathName);
            }
            catch (Exception)
            {
                return null;
            }
            return DecodeByteArray(data, 0, data.Length);
        }

        public static Task<Bitmap> DecodeStreamAsync(Stream stream) => Task.Run(() =>
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return DecodeByteArray(copy.GetBuffer(), 0, (int)copy.Length);
        });

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        // Null for bytes that are no image (out-sizes -1) or for bounds only. InSampleSize N gives 1/N of
        // each side, rounded up for JPEG at N = 2, 4, 8 (libjpeg), else down.
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            using (var bytes = SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length)))
            using (var codec = SKCodec.Create(bytes))
            {
                if (codec == null)
                {
                    if (opts != null)
                        opts.OutWidth = opts.OutHeight = -1;
                    return null;
                }
                int n = Math.Max(1, opts?.InSampleSize ?? 1);
                bool up = codec.EncodedFormat == SKEncodedImageFormat.Jpeg && 8 % n == 0;
                int w = up ? (codec.Info.Width + n - 1) / n : Math.Max(1, codec.Info.Width / n);
                int h = up ? (codec.Info.Height + n - 1) / n : Math.Max(1, codec.Info.Height / n);
                if (opts != null)
                {
                    opts.OutWidth = w;
                    opts.OutHeight = h;
                    if (opts.InJustDecodeBounds)
                        return null;
                }
                var alpha = codec.Info.AlphaType == SKAlphaType.Opaque ? SKAlphaType.Opaque : SKAlphaType.Premul;
                var full = SKBitmap.Decode(codec, codec.Info.WithColorType(SKImageInfo.PlatformColorType).WithAlphaType(alpha));
                if (full == null || n == 1)
                    return full == null ? null : new Bitmap(full);
                using (full)
                    return new Bitmap(full.Resize(new SKImageInfo(w, h, full.ColorType, alpha), new SKSamplingOptions(SKFilterMode.Linear)));
            }
        }
    }
}
