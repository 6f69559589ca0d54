// Stand-in for Android.Views (views, the layout and menu inflaters, menus, touch events, the window),
// Android.Animation's listener and Android.Graphics.Drawables.Drawable.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        EventHandler click;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Clickable { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        /// <summary>
        /// A new view here already has match_parent by wrap_content layout parameters; on Android,
        /// getLayoutParams gives null until the view is added to a parent or given parameters.
        /// </summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-1, -2);
        internal ViewGroup Parent;
        internal Color? Background;
        internal IOnTouchListener TouchListener;
        internal IOnCreateContextMenuListener ContextMenuListener;

        // Setting a click handler makes the view clickable, as setOnClickListener does.
        public event EventHandler Click
        {
            add
            {
                click += value;
                Clickable = true;
            }
            remove => click -= value;
        }

        internal bool PerformClick()
        {
            if (!Clickable || click == null)
                return false;
            click(this, EventArgs.Empty);
            return true;
        }

        public void SetBackgroundColor(Color color) => Background = color;

        public void SetOnTouchListener(IOnTouchListener l) => TouchListener = l;

        public void SetOnCreateContextMenuListener(IOnCreateContextMenuListener l) => ContextMenuListener = l;

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public T FindViewById<T>(int id) where T : View => Tree().FirstOrDefault(v => v.Id == id) as T;

        // This view and every view below it, in tree order.
        internal virtual IEnumerable<View> Tree()
        {
            yield return this;
        }

        // What the device's screen shows of this view.
        internal virtual void Describe(List<string> parts)
        {
            if (Visibility != ViewStates.Visible)
                parts.Add(Visibility.ToString().ToLowerInvariant());
            if (Background is Color c)
                parts.Add("background #" + c.ToArgb().ToString("X8"));
            if (TranslationX != 0 || TranslationY != 0)
                parts.Add("translation " + TranslationX + "," + TranslationY);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnCreateContextMenuListener
        {
            void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo);
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => AddView(child, children.Count);

        /// <summary>
        /// A child that already has a parent is moved here, where Android throws
        /// IllegalStateException; an index of -1 throws here, while Android takes it as the end of
        /// the list.
        /// </summary>
        public void AddView(View child, int index)
        {
            child.Parent?.children.Remove(child);
            child.Parent = this;
            children.Insert(index, child);
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        internal void RemoveAllViews()
        {
            foreach (var c in children)
                c.Parent = null;
            children.Clear();
        }

        internal override IEnumerable<View> Tree() => base.Tree().Concat(children.SelectMany(c => c.Tree()));

        public class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    // Builds views from a layout XML: the tag names the class, the id, text, visibility and height are read.
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace Ns = Resources.Android;
        static Dictionary<string, Type> viewTypes;
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>
        /// When the view is attached, this stub still returns the inflated view, where Android
        /// returns root; the root's layout parameters are never applied either.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(Resources.Xml(resource));
            if (attachToRoot && root != null)
                root.AddView(view);
            return view;
        }

        static Type ViewType(string tag)
        {
            if (tag.Contains('.'))
            {
                var bound = Java.Interop.TypeManager.GetJavaToManagedType(tag.Replace('.', '/'));
                if (bound != null)
                    return bound;
            }
            viewTypes ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic)
                .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            var name = tag.Substring(tag.LastIndexOf('.') + 1);
            return viewTypes.TryGetValue(name, out var type) ? type : throw new InvalidOperationException("Binary XML file: Error inflating class " + tag);
        }

        View Create(XElement e)
        {
            var view = (View)Activator.CreateInstance(ViewType(e.Name.LocalName), context);
            var id = (string)e.Attribute(Ns + "id");
            if (id != null)
                view.Id = Resources.IdOf(id);
            var text = (string)e.Attribute(Ns + "text");
            if (text != null && view is Android.Widget.TextView tv)
                tv.Text = Resources.Text(text);
            var visibility = (string)e.Attribute(Ns + "visibility");
            if (visibility != null)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            view.LayoutParameters.Height = Size((string)e.Attribute(Ns + "layout_height"));
            foreach (var child in e.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }

        /// <summary>
        /// Only the leading number is kept, with no density scaling as Android applies: "48dp"
        /// gives 48 and "12.5sp" gives 12.
        /// </summary>
        static int Size(string value) => value switch
        {
            null or "wrap_content" => -2,
            "match_parent" or "fill_parent" => -1,
            _ => (int)float.Parse(new string(value.TakeWhile(ch => char.IsDigit(ch) || ch == '.').ToArray()), System.Globalization.CultureInfo.InvariantCulture)
        };
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
    }

    public interface IContextMenu : IMenu
    {
    }

    public interface IContextMenuContextMenuInfo
    {
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title;

        public int ItemId { get; internal set; }
    }

    internal class Menu : Java.Lang.Object, IContextMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        internal MenuItem Find(string idName) => Items.FirstOrDefault(i => Resources.IdName(i.ItemId) == idName);
    }

    public class MenuInflater : Java.Lang.Object
    {
        static readonly XNamespace Ns = Resources.Android;

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Resources.Xml(menuRes).Elements("item"))
            {
                ((Menu)menu).Items.Add(new MenuItem
                {
                    ItemId = Resources.IdOf((string)item.Attribute(Ns + "id")),
                    Title = Resources.Text((string)item.Attribute(Ns + "title"))
                });
            }
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action)
        {
            Action = action;
        }

        public MotionEventActions Action { get; }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000)
    }

    public class Window : Java.Lang.Object
    {
        internal Color? StatusBarColor;

        /// <summary>
        /// The flags are ignored in this stub; Android applies them to the window.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags)
        {
        }

        public void SetStatusBarColor(Color color) => StatusBarColor = color;

        /// <summary>
        /// The colour is dropped here, unlike Android, which paints the navigation bar with it.
        /// </summary>
        public void SetNavigationBarColor(Color color)
        {
        }

        // The drawable must exist, as Android loads it at once.
        public void SetBackgroundDrawableResource(int resId) => Resources.PathOf(resId);
    }

    // Sets the end values at once; a listener hears the end on the main looper.
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        public ViewPropertyAnimator Rotation(float value)
        {
            view.Rotation = value;
            return this;
        }

        public ViewPropertyAnimator TranslationY(float value)
        {
            view.TranslationY = value;
            return this;
        }

        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener listener)
        {
            // Start and end are posted as soon as the listener is set, and each gets null as its
            // animator; Android calls them only as the animation runs and passes the running
            // Animator.
            Device.Phone.Post(() =>
            {
                listener.OnAnimationStart(null);
                listener.OnAnimationEnd(null);
            });
            return this;
        }
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public interface IAnimatorListener
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }
}

namespace Android.Graphics.Drawables
{
    // A drawable resource, known by its name.
    public class Drawable : Java.Lang.Object
    {
        internal readonly string Name;

        internal Drawable(int resId)
        {
            Resources.PathOf(resId);
            Name = Resources.NameOf(resId).Name;
        }
    }
}
