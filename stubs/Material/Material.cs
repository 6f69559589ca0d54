// Stand-in for Google's Material components the app uses: the floating action buttons, Snackbar,
// MaterialCardView and TextInputEditText.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context)
        {
        }
    }

    public class ExtendedFloatingActionButton : TextView
    {
        public ExtendedFloatingActionButton(Context context) : base(context)
        {
        }
    }
}

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthLong = 0;

        readonly string text;

        Snackbar(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// View and duration are ignored here; the real Snackbar finds its parent from the view and
        /// hides after the duration.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text);

        public void Show() => Device.Phone.Show("snackbar: " + text);
    }
}

namespace Google.Android.Material.Card
{
    public class MaterialCardView : FrameLayout
    {
        public MaterialCardView(Context context) : base(context)
        {
        }
    }
}

namespace Google.Android.Material.TextField
{
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context)
        {
        }
    }
}
