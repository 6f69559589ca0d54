// Stand-in for Android.Content.Res.Resources: an id is a constant of the app's Resource class, found
// by reflection; it maps to its name and its file under Resources/ in the app's output folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public class Theme : Java.Lang.Object
        {
        }

        static Assembly app;
        static Dictionary<int, (string Type, string Name)> names;

        // The assembly that holds the app's Resource class; set by the device at start.
        internal static Assembly App
        {
            get => app;
            set
            {
                app = value;
                names = new Dictionary<int, (string, string)>();
                foreach (var nested in value.GetTypes().First(t => t.Name == "Resource").GetNestedTypes())
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                        names[(int)f.GetRawConstantValue()] = (nested.Name.ToLowerInvariant(), f.Name);
            }
        }

        internal static string Folder => Path.Combine(Path.GetDirectoryName(app.Location), "Resources");

        // The type ("drawable", "id", "layout", ...) and the name of a resource id; throws when the app has no such id.
        internal static (string Type, string Name) NameOf(int id)
        {
            if (names != null && names.TryGetValue(id, out var n))
                return n;
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        // The name of a view id, or null for an id the app's Resource class does not hold.
        internal static string IdName(int id) => names != null && names.TryGetValue(id, out var n) ? n.Name : null;

        // The id of a resource of a type by its name, as "@+id/name" or "@string/name" refer to it.
        internal static int IdOf(string type, string name)
        {
            foreach (var kv in names)
                if (kv.Value.Type == type && kv.Value.Name == name)
                    return kv.Key;
            throw new NotFoundException("No " + type + " named " + name);
        }

        // The namespace of the android: attributes of layouts, menus, preference XML and the manifest.
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        // The id a reference such as "@+id/name" or "@xml/name" names.
        internal static int IdOf(string reference)
        {
            int slash = reference.IndexOf('/');
            return IdOf(reference.Substring(1, slash - 1).TrimStart('+'), reference.Substring(slash + 1));
        }

        // The file of a resource: Resources/<type>/<name>.<any extension>.
        internal static string PathOf(int id)
        {
            var (type, name) = NameOf(id);
            var dir = Path.Combine(Folder, type);
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name) : null;
            return file ?? throw new NotFoundException("Resource " + type + "/" + name + " (0x" + id.ToString("x") + ") has no file");
        }

        internal static XElement Xml(int id) => XElement.Load(PathOf(id));

        // A value of values/*.xml: <string name="...">, <string-array name="..."> ...
        internal static XElement Value(string tag, string name)
        {
            var dir = Path.Combine(Folder, "values");
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
                foreach (var e in XElement.Load(file).Elements(tag))
                    if ((string)e.Attribute("name") == name)
                        return e;
            throw new NotFoundException("No " + tag + " named " + name);
        }

        public string GetString(int id) => Value("string", NameOf(id).Name).Value;

        // Text as a layout or an xml file writes it: a literal or "@string/name".
        internal static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? Value("string", value.Substring(8)).Value : value;
    }
}
