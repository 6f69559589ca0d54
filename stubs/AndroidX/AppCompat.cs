// Stand-in for AndroidX AppCompat (activity, action bar, alert dialog, toolbar) and AndroidX Fragment.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
        internal Fragment.App.Fragment Fragment;

        public ActionBar SupportActionBar { get; private set; }

        public FragmentManager SupportFragmentManager => new FragmentManager(this);

        /// <summary>
        /// The toolbar is ignored in this stub; Android makes that toolbar the action bar.
        /// </summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar();
    }

    public class ActionBar : Java.Lang.Object
    {
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }
    }

    // Shown on the device until a button is pressed or it is dismissed.
    public class AlertDialog : Java.Lang.Object, IDialogInterface
    {
        internal string Title, Message, Positive, Negative;
        internal IDialogInterfaceOnClickListener PositiveListener, NegativeListener;

        public void Show() => Device.Phone.Dialog = this;

        public void Dismiss()
        {
            if (Device.Phone.Dialog == this)
                Device.Phone.Dialog = null;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener)
            {
                dialog.Positive = text;
                dialog.PositiveListener = listener;
                return this;
            }

            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener)
            {
                dialog.Negative = text;
                dialog.NegativeListener = listener;
                return this;
            }

            public AlertDialog Create() => dialog;
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }

        internal override void Describe(List<string> parts)
        {
            if (!string.IsNullOrEmpty(Title))
                parts.Add("\"" + Title + "\"");
            base.Describe(parts);
        }
    }
}

namespace AndroidX.Fragment.App
{
    public abstract class Fragment : Java.Lang.Object
    {
        internal abstract void Create();
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.App.AppCompatActivity activity;

        internal FragmentManager(AndroidX.AppCompat.App.AppCompatActivity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity);
    }

    // The one fragment the activity shows; a commit takes effect on the looper.
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.App.AppCompatActivity activity;
        Fragment fragment;

        internal FragmentTransaction(AndroidX.AppCompat.App.AppCompatActivity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// The container id is ignored in this stub, so the fragment is put in no view.
        /// </summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            this.fragment = fragment;
            return this;
        }

        public int Commit()
        {
            Device.Phone.Post(() =>
            {
                activity.Fragment = fragment;
                fragment.Create();
            });
            // Always returns 0 here; Android gives a back stack id, or a negative number when the
            // transaction was not added to the back stack.
            return 0;
        }
    }
}
