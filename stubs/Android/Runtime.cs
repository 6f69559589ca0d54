// Stand-in for the small Mono.Android pieces the app names: Android.Runtime, Android.Annotation,
// Android.Text, Android.Manifest, Android.Resource and Android.Content.PM.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // The ids of the Resource class are final here; nothing to update.
        public static void UpdateIdValues()
        {
        }
    }

    // A managed value handed to Java, as Xamarin wraps one: Instance gives it back.
    public sealed class JavaObject : Java.Lang.Object
    {
        public JavaObject(object instance)
        {
            Instance = instance;
        }

        public object Instance { get; }
    }

    public class JavaList<T> : Java.Lang.Object, IEnumerable<T>
    {
        readonly List<T> items = new List<T>();

        public int Count => items.Count;

        public T this[int index] => items[index];

        public void Add(T item) => items.Add(item);

        public int Size() => items.Count;

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace Android.Annotation
{
    public sealed class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}
