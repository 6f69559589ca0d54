// Stand-in for Android.Widget: text and image views, the spinner and its adapters, toasts, the
// popup menu and Filter.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        // Every change of the text is reported, as a TextWatcher hears setText.
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public float TextSize { get; set; }
        internal Typeface Typeface;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>
        /// The style argument is ignored in this stub; Android applies it together with the
        /// typeface.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;

        internal override void Describe(List<string> parts)
        {
            parts.Add("\"" + text + "\"");
            if (Typeface != null)
                parts.Add("font " + Typeface);
            if (TextSize != 0)
                parts.Add("size " + TextSize);
            base.Describe(parts);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        internal object Image;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageBitmap(Bitmap bm) => Image = bm;

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) => Image = drawable;

        public void SetImageResource(int resId) => Image = new Android.Graphics.Drawables.Drawable(resId);

        public void SetImageURI(Android.Net.Uri uri) => Image = BitmapFactory.DecodeFile(Device.Phone.PathOf(uri));

        internal override void Describe(List<string> parts)
        {
            if (Image is Bitmap b)
                parts.Add(b.Width + "x" + b.Height);
            else if (Image is Android.Graphics.Drawables.Drawable d)
                parts.Add(d.Name);
            base.Describe(parts);
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));

        public void Show() => Device.Phone.Show("toast: " + text);
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        internal abstract object ItemAt(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }

    public abstract class ArrayAdapter<T> : BaseAdapter
    {
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int resource, IList<T> objects)
        {
            Context = context;
            this.objects = objects;
        }

        public Context Context { get; }

        public override int Count => objects.Count;

        public T GetItem(int position) => objects[position];

        internal override object ItemAt(int position) => objects[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            /// <summary>
            /// Every argument is discarded in this stub, so nothing of the selection can be read
            /// from these args, unlike Xamarin's, which expose Parent, View, Position and Id.
            /// </summary>
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
            }
        }
    }

    // Shows the selected item's view; reports ItemSelected on the looper after layout, when the selection changed.
    public class Spinner : AdapterView
    {
        BaseAdapter adapter;
        int selected = -1, reported = -1;
        View shown;

        public Spinner(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                shown = null;
                reported = -1;
                // A null adapter throws NullReferenceException here, where Android's setAdapter
                // accepts null.
                SetSelection(value.Count > 0 ? 0 : -1);
            }
        }

        public int SelectedItemPosition => selected;

        public Java.Lang.Object SelectedItem => selected < 0 ? null : new JavaObject(adapter.ItemAt(selected));

        public void SetSelection(int position)
        {
            selected = position;
            RemoveAllViews();
            if (position < 0)
                return;
            shown = adapter.GetView(position, shown, this);
            AddView(shown);
            Device.Phone.Post(Report);
        }

        void Report()
        {
            if (selected == reported || selected < 0)
                return;
            reported = selected;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, shown, selected, selected));
        }
    }

    public class PopupMenu : Java.Lang.Object
    {
        internal IOnMenuItemClickListener Listener;

        public PopupMenu(Context context, View anchor)
        {
        }

        public IMenu Menu { get; } = new Menu();

        public MenuInflater MenuInflater => new MenuInflater();

        public void SetOnMenuItemClickListener(IOnMenuItemClickListener listener) => Listener = listener;

        public void Show() => Device.Phone.Popup = this;

        public interface IOnMenuItemClickListener
        {
            bool OnMenuItemClick(IMenuItem item);
        }
    }

    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);

        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        // Filters, then publishes the results.
        public void InvokeFilter(Java.Lang.ICharSequence constraint) => PublishResults(constraint, PerformFiltering(constraint));

        public class FilterResults : Java.Lang.Object
        {
            public int Count { get; set; }
            public Java.Lang.Object Values { get; set; }
        }
    }
}
