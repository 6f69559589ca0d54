// Stand-in for the Java.Lang, Java.Util, Java.Text and Java.IO types of Mono.Android that the app calls.
using System;

namespace Java.Lang
{
    // Base of every Java-side object; here a plain managed object.
    public class Object : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public interface ICharSequence
    {
        int Length();
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        internal readonly DateTime Value = DateTime.Now;
    }
}

namespace Java.Text
{
    // Understands the yyyy, MM, dd, HH, mm and ss fields, which .NET writes the same way.
    public class SimpleDateFormat : Java.Lang.Object
    {
        readonly string pattern;

        public SimpleDateFormat(string pattern)
        {
            this.pattern = pattern;
        }

        public string Format(Java.Util.Date date) => date.Value.ToString(pattern);
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }

        public File AbsoluteFile => this;

        // Creates an empty file named prefix + a random part + suffix in directory.
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            string path;
            do
            {
                path = System.IO.Path.Combine(directory.AbsolutePath, prefix + Random.Shared.NextInt64(1L << 40) + suffix);
            }
            while (System.IO.File.Exists(path));
            System.IO.File.WriteAllBytes(path, new byte[0]);
            return new File(path);
        }

        public override string ToString() => AbsolutePath;
    }
}
