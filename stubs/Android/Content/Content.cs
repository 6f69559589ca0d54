// Stand-in for Android.Content: Context, Intent, ContentResolver, shared preferences and dialog
// interfaces. A Context's calls go to the stand-in device (Device.Phone).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string AlarmService = "alarm";

        static readonly Res.Resources resources = new Res.Resources();

        public Res.Resources Resources => resources;

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual void StartActivity(Intent intent) => Device.Phone.StartActivity(intent, null, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public Java.Lang.Object GetSystemService(string name) => Device.Phone.SystemService(name);

        // external/<type>/ in the device's data folder.
        public Java.IO.File GetExternalFilesDir(string type) => new Java.IO.File(Device.Phone.External(type));
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTask = 0x8000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";

        Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; }

        public string Action { get; private set; }

        internal string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Android.Net.Uri Data { get; set; }

        public Bundle Extras => extras;

        Bundle Ensure() => extras ??= new Bundle();

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent PutExtras(Bundle bundle)
        {
            foreach (var kv in bundle.Values)
                Ensure().Values[kv.Key] = kv.Value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Ensure().Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, Java.Lang.Object value)
        {
            Ensure().Values[name] = value;
            return this;
        }

        internal object Extra(string name) => extras != null && extras.Values.TryGetValue(name, out var v) ? v : null;

        public bool HasExtra(string name) => extras != null && extras.Values.ContainsKey(name);

        public string GetStringExtra(string name) => Extra(name) as string;

        public byte[] GetByteArrayExtra(string name) => Extra(name) as byte[];

        public int GetIntExtra(string name, int defaultValue) => Extra(name) is int i ? i : defaultValue;
    }

    public class ContentResolver : Java.Lang.Object
    {
        // Opens a file:// uri, a content:// uri of the app's FileProvider, or a plain path.
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(Device.Phone.PathOf(uri));
    }

    public interface IDialogInterface
    {
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
    }

    // One XML file under shared_prefs/, as Android keeps it: <map><string name="k">v</string></map>.
    internal class SharedPreferences : ISharedPreferences
    {
        readonly string path;

        internal SharedPreferences(string name)
        {
            path = Path.Combine(Device.Phone.DataDir, "shared_prefs", name + ".xml");
        }

        Dictionary<string, string> Read() => File.Exists(path)
            ? XElement.Load(path).Elements().ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value") ?? e.Value)
            : new Dictionary<string, string>();

        /// <summary>
        /// A value read from an &lt;int&gt; or &lt;boolean&gt; element comes back as its text here,
        /// where Android's getString throws a ClassCastException for a non-string entry.
        /// </summary>
        public string GetString(string key, string defValue) => Read().TryGetValue(key, out var v) ? v : defValue;

        internal bool Contains(string key) => Read().ContainsKey(key);

        internal void PutString(string key, string value)
        {
            var map = Read();
            map[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Every entry is rewritten as a <string> element, so an entry read from another
            // element type turns into a string; Android keeps each entry's type.
            new XElement("map", map.Select(kv => new XElement("string", new XAttribute("name", kv.Key), kv.Value))).Save(path);
        }
    }
}
