// Stand-in for AndroidX Preference: the default shared preferences (a file in the device's data
// folder), their default values, and the settings fragment built from a preference XML.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace AndroidX.Preference
{
    // One preference of a preference XML.
    internal class Pref
    {
        internal string Key, Title, Default;
        internal string[] Choices;
    }

    public static class PreferenceManager
    {
        static readonly System.Xml.Linq.XNamespace Ns = global::Android.Content.Res.Resources.Android;

        internal static SharedPreferences Default => new SharedPreferences(Device.Phone.Package + "_preferences");

        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => Default;

        // Writes the XML's default values of the keys not yet set, once, unless readAgain; the flag that
        // says so is kept in the one preferences file.
        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            var prefs = Default;
            if (!readAgain && prefs.Contains("_has_set_default_values"))
                return;
            foreach (var p in Read(resId).Where(p => p.Default != null && !prefs.Contains(p.Key)))
                prefs.PutString(p.Key, p.Default);
            prefs.PutString("_has_set_default_values", "true");
        }

        internal static List<Pref> Read(int resId) =>
            global::Android.Content.Res.Resources.Xml(resId).Descendants().Where(e => e.Attribute(Ns + "key") != null).Select(e => new Pref
            {
                Key = (string)e.Attribute(Ns + "key"),
                Title = global::Android.Content.Res.Resources.Text((string)e.Attribute(Ns + "title")),
                Default = (string)e.Attribute(Ns + "defaultValue"),
                Choices = e.Attribute(Ns + "entryValues") is { } values
                    ? global::Android.Content.Res.Resources.Value("string-array", values.Value.Substring(values.Value.IndexOf('/') + 1)).Elements("item").Select(i => i.Value).ToArray()
                    : null
            }).ToList();
    }

    public abstract class PreferenceFragmentCompat : AndroidX.Fragment.App.Fragment
    {
        internal List<Pref> Preferences = new List<Pref>();

        public abstract void OnCreatePreferences(Bundle savedInstanceState, string rootKey);

        public void SetPreferencesFromResource(int preferencesResId, string key) => Preferences = PreferenceManager.Read(preferencesResId);

        internal override void Create() => OnCreatePreferences(null, null);
    }
}
