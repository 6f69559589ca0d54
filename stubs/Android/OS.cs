// Stand-in for Android.OS, Android.Net.Uri and Android.Provider.MediaStore as the app calls them.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void PutString(string key, string value) => Values[key] = value;

        public void PutByteArray(string key, byte[] value) => Values[key] = value;

        public void PutInt(string key, int value) => Values[key] = value;

        public int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        O = 26,
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at Q (29) in this stub, whatever machine runs it; on Android it is the
            /// device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }

    public static class SystemClock
    {
        public static long ElapsedRealtime() => System.Environment.TickCount64;
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";
        public const string DirectoryDocuments = "Documents";
    }
}

namespace Android.Net
{
    // file://path, content://authority/path, or a plain path.
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        internal string Scheme => text.Contains("://") ? text.Substring(0, text.IndexOf("://")) : null;

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                // The shared image collection is the external Pictures folder: the bitmap is written there as a JPEG.
                public static string InsertImage(Android.Content.ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
                {
                    var dir = Device.Phone.External(Android.OS.Environment.DirectoryPictures);
                    var path = Path.Combine(dir, title + "_" + Guid.NewGuid() + ".jpg");
                    using (var stream = File.Create(path))
                        source.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
                    return "file://" + path;
                }
            }
        }
    }
}
