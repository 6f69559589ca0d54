/*
 * Converts Android bitmaps to and from byte arrays and produces scaled or subsampled copies. Most
 * methods come in a synchronous form and an async form that does the same work inside Task.Run,
 * off the calling thread. Encoding uses PNG. Decoding goes through BitmapFactory, and ResizeBitmap
 * decodes in two passes with CalculateSampleSize to pick how much to subsample.
 */
using System;
using Android.Graphics;
using System.IO;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Content;
using System.Threading.Tasks;
using Android.Net;

namespace Journal
{
    class BitmapConverter
    {
        /// <summary>
        /// Used for the same PNG encoding as ConvertToByteArray, but the compression runs on a
        /// thread-pool thread and the caller awaits the bytes.
        /// </summary>
        public static async Task<byte[]> ConvertToByteArrayAsync(Bitmap bitmap)
        {
            return await Task.Run(() =>
            {
                using(var stream=new MemoryStream())
                {
                    // PNG is lossless, so the quality argument of 100 has no effect on the output.
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                    return stream.ToArray();
                }
            });
        }
        public static byte[] ConvertToByteArray(Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                return stream.ToArray();
            }
        }

        public static Bitmap ConvertToBitmap(byte[] bitmaparray)
        {
            // The whole array is decoded from offset 0, and BitmapFactory returns null when the
            // bytes are not a decodable image.
            return BitmapFactory.DecodeByteArray(bitmaparray, 0, bitmaparray.Length);
        }

        public static async Task<Bitmap> ConvertToBitmapAsync(byte[] bitmaparray)
        {
            return await Task.Run(() =>
            {
                return BitmapFactory.DecodeByteArray(bitmaparray, 0, bitmaparray.Length);
            });
        }
        /// <summary>
        /// Inserts the bitmap into the shared MediaStore image collection under the title "Title"
        /// and parses the returned string into a Uri.
        /// </summary>
        public static async Task<Android.Net.Uri> ConvertToUri(Context ctx,Bitmap bitmap)
        {
            return await Task.Run(() =>
           {               
               using (MemoryStream stream = new MemoryStream())
               {
                   bitmap.Compress(Bitmap.CompressFormat.Jpeg, 20, stream);
               }
               var path = MediaStore.Images.Media.InsertImage(ctx.ContentResolver, bitmap, "Title", null);
               return Android.Net.Uri.Parse(path);
           });
        }
        public static async Task<Bitmap> ScaleDownBitmap(Bitmap originalImage,float maxImageSize, bool filter)
        {
            return await Task.Run(() =>
           {
               // The smaller of the two ratios keeps the aspect ratio and fits both sides within
               // maxImageSize; for example, 1000x500 with a maximum of 200 gives min(0.2, 0.4) =
               // 0.2, so the result is 200x100. A ratio above 1 enlarges the image.
               float ratio = Math.Min(
                maxImageSize / originalImage.Width,
                maxImageSize / originalImage.Height);
               int width = (int)Math.Round(ratio * originalImage.Width);
               int height = (int)Math.Round(ratio * originalImage.Height);
               return Bitmap.CreateScaledBitmap(originalImage, width, height, filter);
           });
        }

        public static async Task<Bitmap> ResizeBitmap(byte[] bitmap, int width, int height)
        {
            return await Task.Run(async() =>
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // This first pass fills only OutWidth and OutHeight without allocating pixels, so
                // CalculateSampleSize can read the source size cheaply.
                options.InJustDecodeBounds = true;
                BitmapFactory.DecodeByteArray(bitmap, 0, bitmap.Length, options);
                options.InSampleSize = await CalculateSampleSize(options, width, height);
                // The flag must be cleared before the second decode; otherwise no bitmap would be
                // returned.
                options.InJustDecodeBounds = false;
                return BitmapFactory.DecodeByteArray(bitmap, 0, bitmap.Length, options);
            });
        }
        /// <summary>
        /// Returns the largest power of two that keeps both decoded sides at or above the requested
        /// size; a source that already fits gives 1.
        /// </summary>
        private static async Task<int> CalculateSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
           return await Task.Run(() =>
            {
                int height = options.OutHeight;
                int width = options.OutWidth;
                int sampleSize=1;
                if (height > reqHeight || width > reqWidth)
                {
                    int half_height = height / 2;
                    int half_width = width / 2;
                    // Example: with a 2000x1000 source and 250x250 requested, the halves are 1000
                    // and 500. Size 1 passes and becomes 2, then 2 passes (500, 250) and becomes
                    // 4. At 4 the halves are 250 and 125, which fails, so 4 is returned and the
                    // decode comes out at 500x250.
                    while ((half_height / sampleSize) >= reqHeight && (half_width / sampleSize) >= reqWidth)
                    {
                        sampleSize *= 2;
                    }
                }
                return sampleSize;
            });
        }
    }
}
