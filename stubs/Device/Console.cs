// The device console: plays the phone's user through typed commands, one a line; after each it runs
// the looper until idle and prints the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;

namespace Device
{
    public static partial class Phone
    {
        // A command that cannot be done; its message is the one line the console prints.
        class CommandException : Exception
        {
            public CommandException(string message) : base(message)
            {
            }
        }

        // Starts the app's launcher activity with its data in dataDir and plays the commands read from input.
        public static int Run(Assembly app, string dataDir, TextReader input, TextWriter output)
        {
            try
            {
                Start(app, dataDir);
                string line;
                while ((line = input.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim() == "")
                        continue;
                    try
                    {
                        Command(line.Trim().Split(' '));
                        looper.RunUntilIdle();
                        output.Write(Screen());
                    }
                    catch (CommandException e)
                    {
                        output.WriteLine(e.Message);
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                output.WriteLine("the app crashed: " + e);
                return 1;
            }
        }

        static Activity Top => Stack.LastOrDefault() ?? throw new CommandException("no activity is open");

        static string Name(View v) => v.Id == 0 ? null : Resources.IdName(v.Id);

        static View Find(string id) =>
            Top.Content?.Tree().FirstOrDefault(v => Name(v) == id) ?? throw new CommandException("no view " + id + " on this screen");

        static View Row(string id, string row)
        {
            var list = Find(id) as RecyclerView ?? throw new CommandException(id + " is not a list");
            int n = Number(row);
            return n >= 0 && n < list.ChildCount ? list.GetChildAt(n) : throw new CommandException(id + " has no row " + n);
        }

        static string Rest(string[] w, int from) => string.Join(" ", w.Skip(from));

        // How many words each command needs after its name.
        static readonly Dictionary<string, int> Arguments = new Dictionary<string, int>
        {
            ["click"] = 1, ["longpress"] = 2, ["type"] = 1, ["select"] = 2, ["menu"] = 1, ["popup"] = 1, ["dialog"] = 1,
            ["pick"] = 1, ["camera"] = 1, ["swipe"] = 3, ["touch"] = 1, ["pref"] = 1
        };

        static int Number(string word) => int.TryParse(word, out int n) ? n : throw new CommandException(word + " is not a number");

        static void Command(string[] w)
        {
            if (Arguments.TryGetValue(w[0], out int needed) && w.Length - 1 < needed)
                throw new CommandException(w[0] + " needs " + needed + " more word(s); see the README");
            switch (w[0])
            {
                case "show":
                    break;
                case "click":
                    var target = w.Length > 2 ? Row(w[1], w[2]) : Find(w[1]);
                    if (w.Length > 3)
                        target = target.Tree().FirstOrDefault(v => Name(v) == w[3]) ?? throw new CommandException("no view " + w[3] + " in that row");
                    for (var v = target; v != null; v = v.Parent)
                        if (v.Visibility != ViewStates.Visible)
                            throw new CommandException(Name(target) + " is not visible");
                    if (!target.PerformClick())
                        throw new CommandException((Name(target) ?? "that row") + " is not clickable");
                    break;
                case "longpress":
                    // A long press here only calls the row's context-menu listener, with a new
                    // menu and null menu info. On Android, a long press first offers the view's
                    // long-click listener and shows the context menu only if that listener does
                    // not handle it; this skips that listener.
                    var row = Row(w[1], w[2]);
                    (row.ContextMenuListener ?? throw new CommandException("that row has no long-press action")).OnCreateContextMenu(new Menu(), row, null);
                    break;
                case "type":
                    (Find(w[1]) as EditText ?? throw new CommandException(w[1] + " is not a text field")).Text = Rest(w, 2);
                    break;
                case "select":
                    var spinner = Find(w[1]) as Spinner ?? throw new CommandException(w[1] + " is not a spinner");
                    int item = Number(w[2]);
                    if (item < 0 || item >= spinner.Adapter.Count)
                        throw new CommandException(w[1] + " has no item " + item);
                    spinner.SetSelection(item);
                    break;
                case "menu":
                    Top.OnOptionsItemSelected(Top.OptionsMenu.Find(w[1]) ?? throw new CommandException("the menu has no item " + w[1]));
                    break;
                case "popup":
                    var popup = Popup ?? throw new CommandException("no popup menu is open");
                    var chosen = ((Menu)popup.Menu).Find(w[1]) ?? throw new CommandException("the popup has no item " + w[1]);
                    Popup = null;
                    popup.Listener?.OnMenuItemClick(chosen);
                    break;
                case "dialog":
                    var dialog = Dialog ?? throw new CommandException("no dialog is open");
                    var listener = w[1] == "yes" ? dialog.PositiveListener : dialog.NegativeListener;
                    listener?.OnClick(dialog, w[1] == "yes" ? -1 : -2);
                    dialog.Dismiss();
                    break;
                case "allow":
                case "deny":
                    // Allow or deny answers every permission of the request together, whereas
                    // Android can have a request's permissions granted or denied one by one.
                    var request = PermissionRequest ?? throw new CommandException("no permission request is open");
                    PermissionRequest = null;
                    if (w[0] == "allow")
                        Granted.UnionWith(request.Permissions);
                    request.Activity.OnRequestPermissionsResult(request.Code, request.Permissions,
                        request.Permissions.Select(p => w[0] == "allow" ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray());
                    break;
                case "pick":
                case "cancel":
                case "camera":
                    Answer(w[0], Rest(w, 1));
                    break;
                case "finger":
                    finger = true;
                    break;
                case "swipe":
                    var list = Find(w[1]) as RecyclerView ?? throw new CommandException(w[1] + " is not a list");
                    Row(w[1], w[2]);
                    (list.TouchHelper ?? throw new CommandException(w[1] + " cannot be swiped")).Swipe(list, Number(w[2]), Number(w[3]));
                    break;
                case "touch":
                    var touched = Find(w[1]);
                    touched.TouchListener?.OnTouch(touched, new MotionEvent(MotionEventActions.Down));
                    touched.TouchListener?.OnTouch(touched, new MotionEvent(MotionEventActions.Up));
                    break;
                case "pref":
                    var fragment = (Top as AndroidX.AppCompat.App.AppCompatActivity)?.Fragment as PreferenceFragmentCompat ?? throw new CommandException("this is not a settings screen");
                    var pref = fragment.Preferences.FirstOrDefault(p => p.Key == w[1]) ?? throw new CommandException("no preference " + w[1]);
                    var value = Rest(w, 2);
                    if (pref.Choices != null && !pref.Choices.Contains(value))
                        throw new CommandException(value + " is not one of " + w[1] + "'s choices: " + string.Join(", ", pref.Choices));
                    // The value goes straight into the default preferences rather than through the
                    // preference itself, so no preference-change listener can check or refuse it
                    // as it can on Android.
                    PreferenceManager.Default.PutString(pref.Key, value);
                    break;
                case "alarm":
                    // Every registered alarm fires at once, whatever time it was set for; Android
                    // fires each one at its own trigger time.
                    foreach (var alarm in Alarms.ToList())
                        alarm.Send();
                    break;
                case "notification":
                    var newest = Notifications.LastOrDefault() ?? throw new CommandException("there is no notification");
                    if (newest.AutoCancel)
                        Notifications.Remove(newest);
                    newest.ContentIntent?.Send();
                    break;
                // Back clears an open dialog or popup by nulling its field, so none of their
                // cancel or dismiss listeners run. Otherwise it finishes the top activity
                // directly, without the activity's back handling. On Android, the back key cancels
                // a cancelable dialog and lets the activity handle back first.
                case "back":
                    if (Dialog != null)
                        Dialog = null;
                    else if (Popup != null)
                        Popup = null;
                    else
                        Top.Finish();
                    break;
                default:
                    throw new CommandException("unknown command " + w[0]);
            }
        }

        // The user answers the open "choose an image" or camera request.
        static void Answer(string how, string file)
        {
            var request = ResultRequest ?? throw new CommandException("no image or camera request is open");
            bool camera = request.Intent.Action == Android.Provider.MediaStore.ActionImageCapture;
            if (how != "cancel" && (how == "camera") != camera)
                throw new CommandException(camera ? "the open request is the camera's" : "the open request is for a picked image");
            if (how != "cancel" && !File.Exists(file))
                throw new CommandException("no file " + file);
            ResultRequest = null;
            Intent data = null;
            if (how == "pick")
                data = new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(file)) };
            else if (how == "camera")
                File.Copy(file, PathOf((Android.Net.Uri)request.Intent.Extra(Android.Provider.MediaStore.ExtraOutput)), true);
            request.Activity.Result(request.Code, how == "cancel" ? Result.Canceled : Result.Ok, data);
        }

        static string Screen()
        {
            var s = new StringBuilder();
            var top = Stack.LastOrDefault();
            s.AppendLine("== " + (top == null ? "(the app is closed)" : top.GetType().Name));
            if (top?.Content != null)
                Describe(top.Content, s, "  ");
            lock (Shown)
            {
                foreach (var text in Shown)
                    s.AppendLine(text);
                Shown.Clear();
            }
            if (Dialog != null)
                s.AppendLine("dialog: \"" + Dialog.Title + "\" \"" + Dialog.Message + "\" yes: " + Dialog.Positive + ", no: " + Dialog.Negative);
            if (Popup != null)
                s.AppendLine("popup: " + Items((Menu)Popup.Menu));
            if (top != null && top.OptionsMenu.Items.Count > 0)
                s.AppendLine("menu: " + Items(top.OptionsMenu));
            if (PermissionRequest is { } p)
                s.AppendLine("permission request: " + string.Join(", ", p.Permissions));
            if (ResultRequest is { } r)
                s.AppendLine(r.Intent.Action == Android.Provider.MediaStore.ActionImageCapture
                    ? "camera request: output " + r.Intent.Extra(Android.Provider.MediaStore.ExtraOutput)
                    : "image request: " + r.Intent.Type);
            if (top?.Window.StatusBarColor is { } c)
                s.AppendLine("status bar: #" + c.ToArgb().ToString("X8"));
            foreach (var n in Enumerable.Reverse(Notifications))
                s.AppendLine("notification: \"" + n.Title + "\" \"" + n.Text + "\" (channel " + n.ChannelId + ")");
            if ((top as AndroidX.AppCompat.App.AppCompatActivity)?.Fragment is PreferenceFragmentCompat settings)
                foreach (var pref in settings.Preferences)
                    s.AppendLine("preference " + pref.Key + " \"" + pref.Title + "\" = \"" + PreferenceManager.Default.GetString(pref.Key, "") + "\""
                        + (pref.Choices == null ? "" : " choices: " + string.Join(" | ", pref.Choices)));
            return s.ToString();
        }

        static string Items(Menu menu) => string.Join(", ", menu.Items.Select(i => Resources.IdName(i.ItemId) + " \"" + i.Title + "\""));

        // One line per view that has an id, in tree order; a list's rows under it.
        static void Describe(View view, StringBuilder s, string indent)
        {
            var name = Name(view);
            if (name != null)
            {
                var parts = new List<string> { name, view.GetType().Name };
                view.Describe(parts);
                s.AppendLine(indent + string.Join(" ", parts));
            }
            if (view is RecyclerView list)
            {
                for (int i = 0; i < list.ChildCount; i++)
                {
                    s.AppendLine(indent + "  [" + i + "]");
                    Describe(list.GetChildAt(i), s, indent + "    ");
                }
            }
            else if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                    Describe(group.GetChildAt(i), s, indent);
            }
        }
    }
}
