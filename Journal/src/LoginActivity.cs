/*
 * Gates the app behind a fingerprint scan or the stored passcode. A fingerprint prompt opens as
 * soon as the activity is created. After that, the scan button retries the prompt and every edit
 * of the password field compares the field with the saved passcode. Any success sets the static
 * correct flag, which MainActivity checks before redirecting here, and starts MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Preference;
using Plugin.CurrentActivity;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using System;
using AWindow = Android.Views.Window;

namespace Journal
{
    [Activity(Label = "LoginActivity", Theme = "@style/AppTheme.NoActionBar")]
    public class LoginActivity : AppCompatActivity
    {
        private ImageButton scan;

        private EditText login_pass;

        /// <summary>
        /// Static, so once set it holds across activities and MainActivity skips its login
        /// redirect.
        /// </summary>
        public static bool correct;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            // Registers this activity with CurrentActivity before anything else, so the
            // fingerprint plugin's resolver below can find it.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);

            base.OnCreate(savedInstanceState);

            SetStatusBarGradient(this);

            SetContentView(Resource.Layout.activity_login);

            login_pass = FindViewById<EditText>(Resource.Id.login_pass);

            scan = FindViewById<ImageButton>(Resource.Id.finger_scan);

            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            var password = prefs.GetString("passcode", "");

            CrossFingerprint.SetCurrentActivityResolver(() => CrossCurrentActivity.Current.Activity);

            var request = new AuthenticationRequestConfiguration("Place your finger in the finger print sensor", "you enable finger scan when you create the password for the app");

            // The handlers below are attached only after this first prompt completes, whether or
            // not it succeeds.
            var result = await CrossFingerprint.Current.AuthenticateAsync(request);

            if (result.Authenticated)
            {
                correct = true;

                StartActivity(new Intent(this, typeof(MainActivity)));
            }


                scan.Click += async (s, e) =>
                {
                    var request = new AuthenticationRequestConfiguration("Place your finger in the finger print sensor", "you enable finger scan when you create the password for the app");

                    var result = await CrossFingerprint.Current.AuthenticateAsync(request);

                    if (result.Authenticated)
                    {
                        correct = true;

                        StartActivity(new Intent(this, typeof(MainActivity)));
                    }
                };

                 login_pass.TextChanged += (s, e) =>
                {
                    string input_pass = login_pass.Text.ToString();

                    // Compared on every keystroke, so the main screen opens as soon as the typed
                    // text equals the saved passcode, with no submit step.
                    if (input_pass.Equals(password))
                    {
                        correct = true;

                        StartActivity(new Intent(this, typeof(MainActivity)));
                    }
                };
        }

        [Android.Annotation.TargetApi(Value = 20)]
        public static void SetStatusBarGradient(Activity a)
        {
            // Runs only from Lollipop on. The window draws its own system bar backgrounds, both
            // bars are made transparent, and the loginback drawable becomes the window background
            // so it shows behind them.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                AWindow window = a.Window;

                Drawable background = ContextCompat.GetDrawable(a, Resource.Drawable.loginback);

                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);   

                window.SetStatusBarColor(Color.Transparent);

                window.SetNavigationBarColor(Color.Transparent);

                window.SetBackgroundDrawableResource(Resource.Drawable.loginback);

            }

        }
    }
}
