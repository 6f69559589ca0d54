/*
 * Runs the launcher screen: the journal list with title search, an add button, per-entry edit and
 * delete, and a daily reminder alarm. If a passcode is saved and the login flag is unset, OnCreate
 * sends the user to LoginActivity; only otherwise does it build the screen, the notification
 * channel, the alarm and the database. Entries reach the list through the adapter's SetEntries,
 * loaded from the database on every resume and narrowed by the search field. Taps open
 * DetailsActivity. Popup-menu choices arrive in onMenuActionClicked, which either opens
 * AddActivity for editing or confirms and deletes the entry at that position.
 */
using Android.App;

using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;
using Journal.Models;
using SQLite;
using SQLiteNetExtensionsAsync.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using AWindow = Android.Views.Window;

namespace Journal
{
    [Activity(Label = "@string/app_name",Icon = "@drawable/logo", MainLauncher = true, Theme = "@style/AppTheme.NoActionBar")]
    public class MainActivity : AppCompatActivity,EntryRecyclerviewAdapter.IMenuClicked
    {
        FloatingActionButton add;

        /// <summary>
        /// Gathers the tapped entry's photo paths. After the list is handed to DetailsActivity it
        /// is replaced with a new one, so each tap starts empty.
        /// </summary>
        public static List<string> pictures = new List<string>();

        public static List<Entry> addedEntry = new List<Entry>();

        private string Description = "SHOW_NOTIFICATION";

        public static string Channel_ID = "NOTIFICATION_Diary";

        public static List<Entry> entries = new List<Entry>();

        public static Task<Entry> GetSelectedEntry;

        private EditText searchview;

        private ImageButton searchButton;

        private AlarmManager alarmManager;

        private PendingIntent pendingintent;

        private NotificationManager mNotificationManager;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        /// <summary>
        /// Static so the dialog listeners nested below can notify it after a delete.
        /// </summary>
        public static EntryRecyclerviewAdapter entryadapter;

        public static RecyclerView rc;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            SetStatusBarGradient(this);

            mNotificationManager = (NotificationManager)GetSystemService(NotificationService);

            var pref = PreferenceManager.GetDefaultSharedPreferences(this);

            var password = pref.GetString("passcode", "");

            // With a passcode saved and no successful login yet, control goes to LoginActivity and
            // this instance finishes before any view or field is set up. Finishing inside OnCreate
            // takes the activity straight to OnDestroy, where alarmManager is still null and the
            // null check skips the cancel.
            if (!string.IsNullOrEmpty(password) && !LoginActivity.correct)
            {
                StartActivity(new Intent(this, typeof(LoginActivity)));

                Finish();

                return;
            }

            SetContentView(Resource.Layout.activity_main);

            CreateNotificationChannel();

            StartNotification();


            searchview = FindViewById<EditText>(Resource.Id.search_field);

            searchButton = FindViewById<ImageButton>(Resource.Id.search_button);

            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            toolbar.Title = "";

            SetSupportActionBar(toolbar);

            // The database is opened before the adapter is built and before OnResume queries
            // DBEngine.DB.
            DBEngine.InitDatabase();

            rc = FindViewById<RecyclerView>(Resource.Id.recyclerview);

            add = FindViewById<FloatingActionButton>(Resource.Id.addButton);

            entryadapter = new EntryRecyclerviewAdapter(this,this);

            SimpleItemAnimator animator = (SimpleItemAnimator)rc.GetItemAnimator();

            animator.SupportsChangeAnimations = true;



            PreferenceManager.SetDefaultValues(this, Resource.Xml.pref_settings, false);


            // Matching runs over the list the adapter holds now, which after an earlier search is
            // that search's result; only an empty field reloads every entry from the database.
            searchview.TextChanged += async (s, e) =>
             {


                var listitems = EntryRecyclerviewAdapter.GetEntries();

                var query = searchview.Text.ToString();

                // Case-insensitive substring match on the title, so "walk" matches "Evening Walk".
                var matches = listitems.FindAll(
                delegate (Entry item)
                {
                    return item.Title.Contains(query, StringComparison.OrdinalIgnoreCase);
                }
                );

                if (searchview.Text.ToString() == "")
                {
                    entryadapter.SetEntries(new List<Entry>(await DBEngine.DB.GetAllWithChildrenAsync<Entry>()));

                    entryadapter.NotifyDataSetChanged();

                    
                }
                else if (matches.Count == 0)
                {
                    Snackbar.Make(searchview, "No entry found with the given title", Snackbar.LengthLong).Show();

                    entryadapter.SetEntries(new List<Entry>());

                    entryadapter.NotifyDataSetChanged();
                }
                else
                {
                    entryadapter.SetEntries(matches);

                    entryadapter.NotifyDataSetChanged();

                    rc.SetLayoutManager(new LinearLayoutManager(this));

                    rc.SetAdapter(entryadapter);

                }

            };


            rc.SetLayoutManager(new LinearLayoutManager(this));

            rc.SetAdapter(entryadapter); 

            new ItemTouchHelper(new SwipeHelper()).AttachToRecyclerView(rc);


            add.Click += (s, e) =>
            {

                StartActivity(typeof(AddActivity));

            };


            // e is the row's layout position, used to index the adapter's shared list.
            entryadapter.ItemClick += (s, e) =>
            {

                var intent = new Intent(this, typeof(DetailsActivity));

                Bundle bundle = new Bundle();

                var entries = EntryRecyclerviewAdapter.GetEntries();

                var entry = entries[e];

                foreach (var p in entry.Photos)
                {
                    pictures.Add(p.PicturePath);
                }
              
                bundle.PutString("Title", entry.Title);

                bundle.PutString("Note", entry.Note);

                bundle.PutString("Date", entry.Entrydate.ToString());

                // Title, note, date text, emoji bytes and position travel in the bundle; photo
                // paths go through the static DetailsActivity._pictures instead.
                bundle.PutByteArray("Emoji", entry.Emoji);

                bundle.PutInt("Position", e);

                DetailsActivity._pictures = pictures;

                pictures = new List<string>();

                Toast.MakeText(this, "This is photo number " + entry.Title, ToastLength.Short).Show();

                intent.PutExtras(bundle);

                StartActivity(intent);

            };

        }

        /// <summary>
        /// Only Android 8 and later have notification channels, so earlier versions skip this. The
        /// channel uses Channel_ID with high importance, vibration, a green light and public
        /// lock-screen visibility.
        /// </summary>
        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(Channel_ID, "daily entry reminder",
                NotificationImportance.High);
                channel.EnableVibration(true);
                channel.EnableLights(true);
                channel.LightColor = (int)Color.Green;
                channel.Description = "daily reminder to write diary entry";
                channel.LockscreenVisibility = NotificationVisibility.Public;
                mNotificationManager.CreateNotificationChannel(channel);

            }

        }

        private void StartNotification()
        {
            //Create the intent

            Intent alarmIntent = new Intent(this, typeof(AlarmReceiver));

            // The pending broadcast targets AlarmReceiver. UpdateCurrent reuses a matching pending
            // intent, and the alarm manager replaces an alarm set with the same one, so each
            // OnCreate reschedules one alarm rather than adding another.
            pendingintent = PendingIntent.GetBroadcast(this, 100, alarmIntent, PendingIntentFlags.UpdateCurrent);

            alarmManager = (AlarmManager)GetSystemService(Context.AlarmService);


            // Inexact daily repeat on the elapsed-realtime clock that wakes the device; the first
            // firing is one day after now, not immediately.
            alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() +AlarmManager.IntervalDay,AlarmManager.IntervalDay, pendingintent);
           

        }

        /// <summary>
        /// Same as LoginActivity.SetStatusBarGradient, but with the gradienttoolbar drawable behind
        /// the transparent bars.
        /// </summary>
        [Android.Annotation.TargetApi(Value = 20)]
        public static void SetStatusBarGradient(Activity a)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                AWindow window = a.Window;

                Drawable background = ContextCompat.GetDrawable(a, Resource.Drawable.gradienttoolbar);

                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);   

                window.SetStatusBarColor(Color.Transparent);

                window.SetNavigationBarColor(Color.Transparent);

                window.SetBackgroundDrawableResource(Resource.Drawable.gradienttoolbar);

            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {

            // Forwards permission results so Xamarin.Essentials can complete permission requests
            // it started.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_menu, menu);
            return base.OnCreateOptionsMenu(menu);
            
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.settings)
            {
                this.StartActivity(new Intent(this, typeof(SettingsActivity)));
            }
            if (item.ItemId == Resource.Id.backup)
            {
                Toast.MakeText(this, "dfff", ToastLength.Short).Show();
            }
            // Returns true for every item, so the menu always counts as handled.
            return true;
        }
        protected override async void OnResume()
        {
            base.OnResume();

            // Reloads every entry with its child records each time the screen returns.
            entryadapter.SetEntries(new List<Entry>(await DBEngine.DB.GetAllWithChildrenAsync<Entry>()));

            // Detaching the adapter and layout manager and clearing the recycled pool discards
            // every existing holder. The rows are then rebuilt by new holders, which read the font
            // preference again in their constructor.
            rc.SetAdapter(null);

            rc.SetLayoutManager(null);

            rc.GetRecycledViewPool().Clear();

            rc.SwapAdapter(entryadapter, false);

            rc.SetLayoutManager(new LinearLayoutManager(this));

            entryadapter.NotifyDataSetChanged();

        }
       

        protected override void OnRestart()
        {
            base.OnRestart();

            // OnResume follows a restart and reloads the list, so this only redraws the current
            // rows in between.
            entryadapter.NotifyDataSetChanged();

            
        }

        /// <summary>
        /// The reminder alarm stays set while the app is in the background, and is cancelled when
        /// the list is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (alarmManager != null)
            {
                alarmManager.Cancel(pendingintent);

            }
        }

        /// <summary>
        /// p is the position captured when the row was last bound; it indexes the adapter's shared
        /// list.
        /// </summary>
        public void onMenuActionClicked(int p,IMenuItem menuItem)
        {
            if (menuItem.ItemId == Resource.Id.edit)
            {

                // Edit mode is signalled both by the static AddActivity.editClicked flag and by
                // the position passed under AddActivity.EDIT_ENTRY.
                AddActivity.editClicked = 1;

                Intent intent = new Intent(this, typeof(AddActivity));

                intent.PutExtra(AddActivity.EDIT_ENTRY, p);

                StartActivity(intent);

                Toast.MakeText(this, "edit", ToastLength.Short).Show();

            }
            else if (menuItem.ItemId == Resource.Id.delete)
            {
                AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

                builder.SetTitle("Confirm");

                builder.SetMessage("Are you sure you want to delete ?");

                // Each listener gets the position; only Yes deletes, while No just dismisses the
                // dialog.
                builder.SetPositiveButton("Yes", new OkDialogClickListener(this, p));

                builder.SetNegativeButton("No", new NoDialogClickListener(this, p));

                AndroidX.AppCompat.App.AlertDialog alert = builder.Create();

                alert.Show();
            }
        }

        private class OkDialogClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            private Context ctx;

            private int p;

            public OkDialogClickListener(Context ctx,int p)
            {
                this.ctx = ctx;

                this.p = p;
            }

            public void OnClick(IDialogInterface dialog, int which)
            {
                // entries and _entries are the same list object, so the entry is read by position
                // before it is removed.
                var entries = EntryRecyclerviewAdapter.GetEntries();

                // Waits on this thread until the database delete finishes, so the row is gone from
                // storage before the list and view change.
                Task.Run(async () => { await DBEngine.DB.DeleteAsync(entries[p]);}).Wait();

                EntryRecyclerviewAdapter._entries.Remove(entries[p]);

                // Animates only that row away; rows after it shift down by one position.
                entryadapter.NotifyItemRemoved(p);

                Toast.MakeText(ctx, "delete", ToastLength.Short).Show();

            }
        }
        private class NoDialogClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            private Context ctx;

            private List<Entry> entries = EntryRecyclerviewAdapter.GetEntries();

            private int p;

            public NoDialogClickListener(Context ctx, int p)
            {
                this.ctx = ctx;
                this.p = p;
            }

            public void OnClick(IDialogInterface dialog, int which)
            {
                dialog.Dismiss();
            }
        }
    }
}
