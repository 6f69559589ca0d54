/*
 * Opens a settings screen made of one preference fragment, placed by a fragment transaction when
 * the activity is created; the fragment builds its preference list from the pref_settings XML
 * resource.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Preference;

namespace Journal
{
    /// <summary>
    /// Shows the preferences of pref_settings: font style, font size and passcode.
    /// </summary>
    [Activity(Label = "SettingsActivity", Theme = "@style/AppTheme.NoActionBar")]
    public class SettingsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Android.Resource.Id.Content is the activity's root view, so no layout has to be set
            // first.
            SupportFragmentManager.BeginTransaction().Replace(Android.Resource.Id.Content, new SettingsFragment()).Commit();
        }

        public class SettingsFragment : PreferenceFragmentCompat
        {
            public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
            {
                SetPreferencesFromResource(Resource.Xml.pref_settings, rootKey);
            }
        }
    }
}
