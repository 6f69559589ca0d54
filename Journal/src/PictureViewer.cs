using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using ImageViews.Photo;
using Android.Graphics;
using Android.Net;
using BumpTech.GlideLib;
using Android;
using System.Collections.Generic;
using AndroidX.Palette.Graphics;
using Palette=AndroidX.Palette.Graphics.Palette;
using AndroidX.AppCompat.Widget;

namespace Journal
{
    [Activity(Label = "PictureViewer", Theme = "@style/AppTheme.NoActionBar")]
    public class PictureViewer : AppCompatActivity
    {
        public PhotoView img;
        public static string selectedPicture;
        public static float scalefactor = 2f;
        public static List<string> pictures = new List<string>();
        public AndroidX.AppCompat.Widget.Toolbar toolbar;
        public Android.Views.Window window;
        public Android.Widget.LinearLayout ln;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.picture_window);
            img = FindViewById<PhotoView>(Resource.Id.image);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            ln = FindViewById<LinearLayout>(Resource.Id.ln);
            // selectedPicture must be set as a file path before this activity starts; it is read
            // once here.
            Bitmap bitmap = BitmapFactory.DecodeFile(selectedPicture);
            // A picture that cannot be decoded, or whose colours the palette leaves all out (near
            // black, near white, skin tones), has no swatch, so the theme's colours stay.
            Palette palette = bitmap == null ? null : Palette.From(bitmap).Generate();
            if (palette?.DominantSwatch != null)
            {
                Palette.Swatch vibrantSwatch = palette.VibrantSwatch;
                Palette.Swatch darkSwatch = palette.DarkVibrantSwatch;


                // Status bar and toolbar fall back to the dark muted colour, then the dominant one,
                // when the photo has no dark vibrant colour.
                if (darkSwatch == null)
                {
                    darkSwatch = palette.DarkMutedSwatch ?? palette.DominantSwatch;
                    Window.SetStatusBarColor(new Android.Graphics.Color(darkSwatch.Rgb));
                    toolbar.SetBackgroundColor(new Android.Graphics.Color(darkSwatch.Rgb));
                }

                // Background falls back to the dominant colour when there is no vibrant colour.
                if (vibrantSwatch == null)
                {
                    vibrantSwatch = palette.DominantSwatch;
                    ln.SetBackgroundColor(new Android.Graphics.Color(vibrantSwatch.Rgb));
                }

                // Applied again after the fallbacks so the chosen swatches are set whether or not a
                // fallback ran.
                Window.SetStatusBarColor(new Android.Graphics.Color(darkSwatch.Rgb));
                toolbar.SetBackgroundColor(new Android.Graphics.Color(darkSwatch.Rgb));
                ln.SetBackgroundColor(new Android.Graphics.Color(vibrantSwatch.Rgb));
            }
            img.SetImageURI(Uri.Parse(selectedPicture));
            // Glide loads the same path into the view, replacing the image set from the URI just
            // above.
            Glide.With(this).Load(selectedPicture).Into(img);
        }
    }
}
