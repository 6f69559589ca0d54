/*
 * Shows one journal entry whose title, date, note and emoji arrive as intent extras, styled with
 * the font size and face from shared preferences. A horizontal gallery lists the strings in the
 * static _pictures list, and tapping one opens PictureViewer. The toolbar buttons act on the entry
 * at _position in EntryRecyclerviewAdapter's list. Export builds a PDF once write-storage
 * permission is granted, and the request can return through OnRequestPermissionsResult. Delete
 * asks for confirmation through OkDialogClickListener, and edit hands the position to AddActivity
 * and closes this screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using BumpTech.GlideLib;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Java.Util;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Journal
{
    [Activity(Label = "DetailsActivity",Theme ="@style/AppTheme.NoActionBar",ParentActivity =typeof(MainActivity))]
    public class DetailsActivity : AppCompatActivity
    {
        private Typeface comic;
        private Typeface ebrima;
        private Typeface gabriola;
        private Typeface lucida;
        /// <summary>
        /// Tracks the gallery's current state so the hide button knows which way to toggle.
        /// </summary>
        public bool isGalleryVisible = true;
        /// <summary>
        /// These are static, so they always point at the views of the most recently created
        /// instance.
        /// </summary>
        public static TextView _date, _note, _title;
        private ImageButton _delete, _edit, _export;
        private ImageView _emoji;
        /// <summary>
        /// Index into EntryRecyclerviewAdapter.GetEntries(), used by export, delete and edit; it
        /// stays 0 when no extras were passed.
        /// </summary>
        private int _position;

        /// <summary>
        /// Rebuilt in every OnCreate over the same static _pictures list, so the adapter and the
        /// export loop see the same strings.
        /// </summary>
        public static GalleryRCAdapter _rCAdapter;
        private RecyclerView _galleryrc;
        private Paint fillPaint;
        private Paint textPaint;
        private Bitmap emoji;
        private ImageButton hideGallery;
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        /// <summary>
        /// The request code that OnRequestPermissionsResult matches before it retries the export.
        /// </summary>
        private static int PERMISSION_CODE = 100;
        public static int Flagset = 0;
        /// <summary>
        /// Shared across all instances; GalleryRCAdapter keeps this same list reference rather than
        /// its own list.
        /// </summary>
        public static List<string> _pictures = new List<string>();

        /// <summary>
        /// Because of the await on the emoji decode, the click handlers below are attached only
        /// after that decode has finished.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must run before the font switch below, which assigns these typefaces to the text
            // views.
            InitFontFace();
            SetStatusBarGradient(this);
            // The layout has to be inflated before any FindViewById call can find the views.
            SetContentView(Resource.Layout.activity_detailscreen);
            fillPaint = new Paint();
            fillPaint.Color = Android.Graphics.Color.Azure;
            fillPaint.SetStyle(Paint.Style.Fill);
            textPaint = new Paint();
            textPaint.Color = Android.Graphics.Color.Beige;
            textPaint.TextSize = 22;
            hideGallery = FindViewById<ImageButton>(Resource.Id.btnHideGallery);

            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.btn_toolbar_details);
            _date = FindViewById<TextView>(Resource.Id.tv_EntryDate);
            _note = FindViewById<TextView>(Resource.Id.etnote);
            _title = FindViewById<TextView>(Resource.Id.detailTitle);
            _emoji = FindViewById<ImageView>(Resource.Id.detailEntryImg);
            _galleryrc = FindViewById<RecyclerView>(Resource.Id.btn_detailpicturesrc);
            _delete = FindViewById<ImageButton>(Resource.Id.deleteentry);
            _edit = FindViewById<ImageButton>(Resource.Id.editentry);
            _export = FindViewById<ImageButton>(Resource.Id.btn_export);


            _rCAdapter = new GalleryRCAdapter(this, _pictures);
            _galleryrc.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));

            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            var fontStyle = prefs.GetString("fontstyle", "");
            string fontSize = prefs.GetString("fontsizes","12");

            // int.Parse throws if the stored preference is not a number. Only 11, 16, 18 and 22
            // are applied as they are; any other value, including the default "12", falls to 16.
            var size = int.Parse(fontSize);
            if (size == 11)
            {
                _note.TextSize = 11;
                _title.TextSize = 11;
                _date.TextSize = 11;
            }else if (size == 16)
            {
                _note.TextSize = 16;
                _title.TextSize = 16;
                _date.TextSize = 16;
            }else if (size == 18)
            {
                _note.TextSize = 18;
                _title.TextSize = 18;
                _date.TextSize = 18;
            }else if (size == 22)
            {
                _note.TextSize = 22;
                _title.TextSize = 22;
                _date.TextSize = 22;
            }else
            {
                _note.TextSize = 16;
                _title.TextSize = 16;
                _date.TextSize = 16;
            }
            // An empty or unknown font name falls back to Ebrima, the same as choosing it.
            if (fontStyle=="Ebrima")
            {
                _note.SetTypeface(ebrima, TypefaceStyle.Normal);
                _title.SetTypeface(ebrima, TypefaceStyle.Normal);
                _date.SetTypeface(ebrima, TypefaceStyle.Normal);
            }else if (fontStyle =="Comic")
            {
                _note.SetTypeface(comic, TypefaceStyle.Normal);
                _title.SetTypeface(comic, TypefaceStyle.Normal);
                _date.SetTypeface(comic, TypefaceStyle.Normal);
            }else if (fontStyle == "Gabriola")
            {
                _note.SetTypeface(gabriola, TypefaceStyle.Normal);
                _title.SetTypeface(gabriola, TypefaceStyle.Normal);
                _date.SetTypeface(gabriola, TypefaceStyle.Normal);
            }else if (fontStyle == "Lucida hand writing")
            {
                _note.SetTypeface(lucida, TypefaceStyle.Normal);
                _title.SetTypeface(lucida, TypefaceStyle.Normal);
                _date.SetTypeface(lucida, TypefaceStyle.Normal);
            }else
            {
                _note.SetTypeface(ebrima, TypefaceStyle.Normal);
                _title.SetTypeface(ebrima, TypefaceStyle.Normal);
                _date.SetTypeface(ebrima, TypefaceStyle.Normal);
            }

            _galleryrc.SetAdapter(_rCAdapter);
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            Intent intent = Intent;
            Bundle extras = intent.Extras;
            // Without extras the views keep their layout content and _position stays 0.
            if (extras != null)
            {
                _title.Text = intent.GetStringExtra("Title");
                _date.Text = intent.GetStringExtra("Date");
                _note.Text = intent.GetStringExtra("Note");
                // When extras exist, the Emoji extra must also be present, because the decode
                // reads the array's length.
                _emoji.SetImageBitmap(await BitmapConverter.ConvertToBitmapAsync(intent.GetByteArrayExtra("Emoji")));
                _position = intent.GetIntExtra("Position", 0);
            }
            // The adapter reports the tapped index; the picture is handed over through the static
            // PictureViewer.selectedPicture before the viewer starts.
            _rCAdapter.ItemClick += (s, e) =>
            {
                PictureViewer.selectedPicture = _pictures[e];
                Intent viewerIntent = new Intent(this, typeof(PictureViewer));
                StartActivity(viewerIntent);
            };
            _export.Click += (s, e) =>
            {
                // Export runs only on Android M and later; on earlier versions the click does
                // nothing.
                if(Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage)== Permission.Denied)
                    {
                        string[] permissions = { Android.Manifest.Permission.WriteExternalStorage };
                        // The user's answer arrives in OnRequestPermissionsResult, which starts
                        // the export if permission is granted.
                        RequestPermissions(permissions, DetailsActivity.PERMISSION_CODE);
                    }else
                    {
                        ExportPDF();
                    }
                }
            };
            _delete.Click += (s,e) =>
            {
                AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);                              
                builder.SetTitle("Confirm");
                builder.SetMessage("Are you sure you want to delete ?");
                // Only the positive listener deletes anything; it also closes this activity.
                builder.SetPositiveButton("Yes", new OkDialogClickListener(this, _position));
                builder.SetNegativeButton("No", new NoDialogClickListener(this, _position));
                AndroidX.AppCompat.App.AlertDialog dialog = builder.Create();
                dialog.Show();
            };
            _edit.Click += (s,e) =>
            {
                // The static flag is set before AddActivity starts, so that activity can see it
                // when it is created.
                AddActivity.editClicked = 1;
                Intent editentry = new Intent(this,typeof(AddActivity));
                editentry.PutExtra(AddActivity.EDIT_ENTRY, _position);
                StartActivity(editentry);
                Toast.MakeText(this, "edit", ToastLength.Short).Show();
                // Finishing means the user does not come back to this details screen after
                // editing.
                this.Finish();
                
            };
            // Checked once at creation, so pictures added later do not restore the height. The
            // value is in raw pixels.
            if (_pictures.Count == 0)
            {
                _galleryrc.LayoutParameters.Height = 50;
            }
            // Each tap swaps both the icon and the visibility, and the flag keeps them in step.
            hideGallery.Click += (s, e) =>
            {
                if (isGalleryVisible)
                {
                    hideGallery.SetImageDrawable(ResourcesCompat.GetDrawable(Resources, Resource.Drawable.ic_hideGalleryH, null));
                    _galleryrc.Visibility = Android.Views.ViewStates.Gone;
                    isGalleryVisible = false;
                }
                else
                {
                    hideGallery.SetImageDrawable(ResourcesCompat.GetDrawable(Resources, Resource.Drawable.ic_hidgallery_v, null));
                    _galleryrc.Visibility = Android.Views.ViewStates.Visible;
                    isGalleryVisible = true;
                }
            };
        }

        /// <summary>
        /// Static so any activity can use it. From Lollipop on it makes both system bars
        /// transparent and sets the gradient as the window background, so the gradient shows behind
        /// the bars.
        /// </summary>
        [Android.Annotation.TargetApiAttribute(Value = 20)]
        public static void SetStatusBarGradient(Activity a)
        {
            if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window window = a.Window;
                Drawable background = ContextCompat.GetDrawable(a, Resource.Drawable.gradient);
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.SetStatusBarColor(Android.Graphics.Color.Transparent);
                window.SetNavigationBarColor(Android.Graphics.Color.Transparent);
                window.SetBackgroundDrawableResource(Resource.Drawable.gradient);
            }
        }
        /// <summary>
        /// Only the first result is checked because only one permission is requested; the length
        /// check covers an empty result array from a cancelled request.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == PERMISSION_CODE)
            {
                if (grantResults.Length>0 && grantResults[0]==Permission.Granted)
                {
                    ExportPDF();
                }else
                {
                    Toast.MakeText(this, "Denied", ToastLength.Short).Show();
                }
            }
        }
        /// <summary>
        /// Checks the permission again because it is also called from the permission callback. The
        /// PDF goes in the app's own Documents folder and is named after the title, with each '/'
        /// made '_', so an entry with the same title overwrites an earlier file.
        /// </summary>
        private void ExportPDF()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) == Permission.Denied)
                {
                    string[] permissions = { Android.Manifest.Permission.WriteExternalStorage };
                    RequestPermissions(permissions, DetailsActivity.PERMISSION_CODE);
                }else
                {
                    // The entry is looked up by position, so this list must be in the same order
                    // as when the screen was opened.
                    List<Models.Entry> results = EntryRecyclerviewAdapter.GetEntries();
                    Models.Entry entry = results[_position];
                    string dest = GetExternalFilesDir(Android.OS.Environment.DirectoryDocuments).AbsoluteFile + "/" + entry.Title.Replace('/', '_')+".pdf";
                    // Opening the writer creates or replaces the file at dest.
                    PdfWriter writer = new PdfWriter(dest);
                    PdfDocument pdf= new PdfDocument(writer);
                    Document document = new Document(pdf, PageSize.A4);
                    Text title = new Text(entry.Title);
                    Text date = new Text(entry.Entrydate.ToString());
                    date.SetFont(PdfFontFactory.CreateFont("Times-Italic")).SetFontColor(ColorConstants.RED).SetFontSize(18);
                    title.SetFont(PdfFontFactory.CreateFont("Helvetica-Bold")).SetFontColor(ColorConstants.WHITE).SetFontSize(20);
                    // A single-column table, so the emoji cell and the title cell stack as two
                    // rows on a dark grey background behind the white title.
                    Table table = new Table(UnitValue.CreatePercentArray(1)).UseAllAvailableWidth();
                    table.SetWidth(500);
                    table.SetStrokeWidth(0.0f);
                    // The stored emoji bytes are decoded, scaled to 40x40 and re-encoded as PNG so
                    // that iText can embed them.
                    Bitmap emojiBitmap= Bitmap.CreateScaledBitmap(BitmapFactory.DecodeByteArray(entry.Emoji, 0, entry.Emoji.Length),40,40,false);
                    ImageData emojiImage = ImageDataFactory.Create(BitmapConverter.ConvertToByteArray(emojiBitmap));
                    table.AddCell(new Cell().Add(new iText.Layout.Element.Image(emojiImage)));
                    
                    table.AddCell(new Paragraph(title).SetWidth(500));
                    table.SetBackgroundColor(ColorConstants.DARK_GRAY);

                    document.Add(table);
                    document.Add(new Paragraph(date));
                    // The four empty paragraphs only add vertical space between the date and the
                    // note.
                    document.Add(new Paragraph());
                    document.Add(new Paragraph());
                    document.Add(new Paragraph());
                    document.Add(new Paragraph());
                    document.Add(new Paragraph(entry.Note));

                    foreach (string picture in _pictures)
                    {
                        // ImageDataFactory.Create(string) loads each picture from the location the
                        // string names.
                        ImageData data = ImageDataFactory.Create(picture);
                        document.Add(new iText.Layout.Element.Image(data));
                    }
                    // Closing the document writes out the PDF and releases the file; until then
                    // the output is not complete.
                    document.Close();
                    

                }
            }
        }
        /// <summary>
        /// Loads the four bundled font resources that OnCreate picks from according to the
        /// fontstyle preference.
        /// </summary>
        private void InitFontFace()
        {
            comic = ResourcesCompat.GetFont(this, Resource.Font.COMICI);
            lucida = ResourcesCompat.GetFont(this, Resource.Font.LHANDW);
            gabriola = ResourcesCompat.GetFont(this, Resource.Font.GABRIOLA);
            ebrima = ResourcesCompat.GetFont(this, Resource.Font.EBRIMA);
        }
    }
    /// <summary>
    /// Handles Yes in the delete dialog. It deletes the entry at pos from the database, removes it
    /// from the shared entry list, tells MainActivity's adapter that the row at pos is gone, and
    /// finishes ctx, which therefore has to be an Activity.
    /// </summary>
    class OkDialogClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
    {
        Context ctx;
        int pos;
        private List<Models.Entry> entries = EntryRecyclerviewAdapter.GetEntries();
        public OkDialogClickListener(Context ctx, int pos)
        {
            this.ctx = ctx;
            this.pos = pos;
        }
        public void OnClick(IDialogInterface dialog, int which)
        {
            var entries = EntryRecyclerviewAdapter.GetEntries();
            Task.Run(async () =>
            {
                    // The delete runs inside Task.Run and is awaited there, so Wait blocks the UI
                    // thread without deadlocking. The in-memory removal below happens only after
                    // the database delete completes.
                    await DBEngine.DB.DeleteAsync(entries[pos]);
            }).Wait();
            // The entry object is read at pos before it is removed, so the same pos can then be
            // reported to the main list's adapter.
            EntryRecyclerviewAdapter._entries.Remove(entries[pos]);
            MainActivity.entryadapter.NotifyItemRemoved(pos);
            Toast.MakeText(ctx, "delete", ToastLength.Short).Show();
            dialog.Dismiss();
            ((Activity)ctx).Finish();

        }
    }
    /// <summary>
    /// Handles No in the delete dialog; it only dismisses, and the entry and the screen stay as
    /// they are.
    /// </summary>
    class NoDialogClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener

    {
        Context ctx;
        int pos;
        private List<Models.Entry> entries = EntryRecyclerviewAdapter.GetEntries();
        public NoDialogClickListener(Context ctx, int pos)
        {
            this.ctx = ctx;
            this.pos = pos;
        }

        public void OnClick(IDialogInterface dialog, int which)
        {
            dialog.Dismiss();
        }
    }
}
