/*
 * Provides the screen for writing a new journal entry or editing an existing one: a title, a note,
 * a mood chosen from an emoji spinner, and a horizontal gallery of pictures taken with the camera
 * or picked from storage. OnCreate builds the views. When the launching intent carries the edit
 * extra, OnCreate loads the entry at that position from the main list's adapter and decodes its
 * photo files into the gallery. Pictures come back through OnActivityResult, which appends them to
 * the gallery's image list and refreshes its adapter. The save menu item writes each gallery
 * bitmap to a new JPEG file and stores a Photo row for it. It then updates or inserts the entry
 * with its photos in the database and finishes. A floating button toggles a small
 * camera-and-gallery menu whose open state lives in the static isFabOpen flag.
 */
using Android.Annotation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.TextField;
using Journal.Models;
using Plugin.CurrentActivity;
using SQLiteNetExtensionsAsync.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static Android.Net.Uri;

namespace Journal
{
    [Activity(Label = "AddActivity", Theme = "@style/AppTheme.NoActionBar", ParentActivity = typeof(MainActivity))]
    public class AddActivity : AppCompatActivity
    {
        /// <summary>
        /// Spinner items built by InitList. Their order fixes the mood index that is stored as
        /// EmojiPos.
        /// </summary>
        private List<EmojiItem> emojis;
        private EmojiAdapter emojiAdapter;
        /// <summary>
        /// Name of the mood last reported by the spinner. It picks which bitmap the save switch
        /// turns into emoji bytes. While it is null, the switch falls to its default case, the
        /// normal bitmap.
        /// </summary>
        private String _selectedEmojiName;
        /// <summary>
        /// Set outside this class. The save action takes the update path only while this equals 1,
        /// and it is reset to 0 after an update.
        /// </summary>
        public static int editClicked = 0;
        private FileStream _fs;
        /// <summary>
        /// Spinner position of the chosen mood. It is saved as EmojiPos so that editing can restore
        /// the selection.
        /// </summary>
        public int moodselectionindex;
        public static Task saveTask, updateTask;
        private List<Entry> entries;
        /// <summary>
        /// Byte form of the chosen mood bitmap, filled by the save switch just before the entry is
        /// written.
        /// </summary>
        private byte[] emoji;
        /// <summary>
        /// picturePath holds the absolute path of the temporary file handed to the camera, which
        /// OnActivityResult decodes afterwards. path holds the file being written for the current
        /// image in the save loop.
        /// </summary>
        private string path, picturePath = "";
        private Bitmap _photo;
        private List<Bitmap> _photos;
        private Intent intentData;
        public static Journal.Models.Entry SelectedEntry = new Journal.Models.Entry();
        private ExtendedFloatingActionButton cfb, gfb;
        private TextInputEditText _entry_title;
        private TextInputEditText _entry_note;
        private Android.Net.Uri outputfileuri;
        /// <summary>
        /// Mood bitmaps decoded once by InitEmojis. One of them is converted to bytes on each save.
        /// </summary>
        private Bitmap angry, crazy, crying, happy, laughing, love, normal, sad, surprised, thinking;
        private static string IMAGE_Quality = "100";
        /// <summary>
        /// Request codes that let OnActivityResult and OnRequestPermissionsResult tell the gallery
        /// pick, the camera shot and the storage permission apart.
        /// </summary>
        private static int IMAGE_BROWSE = 1, IMAGE_CAPTURE = 2, PERMISSION_CODE = 10;
        private FloatingActionButton fb;
        /// <summary>
        /// Intent extra key. Its int value is the entry's position in the list returned by
        /// EntryRecyclerviewAdapter.GetEntries.
        /// </summary>
        public static string EDIT_ENTRY = "Edit";
        /// <summary>
        /// Static, so FabAnimatorListener can read it when an animation ends to decide whether to
        /// hide the two menu buttons.
        /// </summary>
        public static bool isFabOpen;
        private TextView tiptxt;
        private NoteImage noteimage;
        private Android.OS.Bundle extras;
        public static int position;
        private RecyclerView _rc;
        private Spinner _mood;
        public static ImageGalleryAdapter _adapter;
        /// <summary>
        /// The pictures shown in the gallery. ImageGalleryAdapter keeps a reference to this same
        /// list, so deleting a picture in the adapter also drops it from what gets saved.
        /// </summary>
        private List<NoteImage> _listofimages;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Called before SetContentView so the window's bars and background are set up before
            // the layout is shown.
            AddActivity.SetStatusBarGradient(this);
            SetContentView(Resource.Layout.activity_add);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // The database must be ready before the save action runs its inserts and updates.
            DBEngine.InitDatabase();
            // InitList must run before the EmojiAdapter is created below, because the adapter is
            // given the emojis list.
            InitList();
            InitEmojis();
            _rc = FindViewById<RecyclerView>(Resource.Id.add_activity_recyclerview_gallery);
            tiptxt = FindViewById<TextView>(Resource.Id.TipText);
            _entry_title = FindViewById<TextInputEditText>(Resource.Id.title_of_entry);
            _entry_note = FindViewById<TextInputEditText>(Resource.Id.entry_note);

            LinearLayoutManager layoutManager = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
            _mood = FindViewById<Spinner>(Resource.Id.mood_selection);
            emojiAdapter = new EmojiAdapter(this, emojis);
            _mood.Adapter = emojiAdapter;
            _rc.SetLayoutManager(layoutManager);
            fb = FindViewById<FloatingActionButton>(Resource.Id.addbtn);
            gfb = FindViewById<ExtendedFloatingActionButton>(Resource.Id.galleryfab);
            cfb = FindViewById<ExtendedFloatingActionButton>(Resource.Id.camerafab);
            // Starts with an empty gallery. The edit branch below replaces both the list and the
            // adapter.
            _listofimages = new List<NoteImage>();
            _mood.ItemSelected += _mood_ItemSelected;
            _adapter = new ImageGalleryAdapter(this, _listofimages);
            intentData = Intent;
            extras = intentData.Extras;


            // Edit mode: the extra holds the entry's position in the list shared by the main
            // screen's adapter.
            if (extras != null && intentData.HasExtra(EDIT_ENTRY))
            {
                int pos = extras.GetInt(EDIT_ENTRY);
                entries = EntryRecyclerviewAdapter.GetEntries();
                SelectedEntry = entries[pos];
                _entry_title.Text = entries[pos].Title;
                _entry_note.Text = entries[pos].Note;
                // Restores the saved mood. The ItemSelected handler attached above then records
                // its name and index.
                _mood.SetSelection(entries[pos].EmojiPos);
                var photos = entries[pos].Photos;
                List<NoteImage> images = new List<NoteImage>();

                // Each stored Photo path is decoded back into a full-size bitmap so that it can be
                // shown and written again on save.
                foreach (var item in photos)
                {       
                    images.Add(new NoteImage {
                        bitmap = BitmapFactory.DecodeFile(item.PicturePath)
                    
                    });
                }
                // The adapter is rebuilt on the loaded list so that the activity and the adapter
                // keep working on the same list.
                _listofimages = images;
                _adapter = new ImageGalleryAdapter(this, _listofimages);
            }

            // Attached only after the edit branch, so the gallery shows any loaded photos.
            _rc.SetAdapter(_adapter);

            // The first tap also hides the tip text for the rest of the screen's life.
            fb.Click += (s, e) =>
            {
                tiptxt.Visibility = ViewStates.Gone;

                if (!isFabOpen)
                {
                    ShowFabMenu();
                }
                else
                {
                    CloseFabMenu();
                }
            };
            // Creates an empty file in the app's external Pictures folder and asks the camera to
            // write the full-size photo into it. The file name starts with "jpg" plus the current
            // time to the second, and CreateTempFile adds random characters and the ".jpg" suffix.
            cfb.Click += (s, e) =>
            {
                CloseFabMenu();
                string time = new Java.Text.SimpleDateFormat("yyyyMMdd_HHmmss").Format(new Java.Util.Date());
                var timestamp = "jpg" + time;

                Intent takepicture = new Intent(MediaStore.ActionImageCapture);
                Java.IO.File storage = GetExternalFilesDir(Android.OS.Environment.DirectoryPictures);
                Java.IO.File file = Java.IO.File.CreateTempFile(
                    timestamp, //preffix
                    ".jpg", //suffix
                    storage // directory
                    );

                // Kept so that OnActivityResult can decode the picture from this path, because the
                // camera result itself carries no image when an output location is given.
                picturePath = file.AbsolutePath;
                outputfileuri = Android.Net.Uri.FromFile(file);
                // The camera app receives a content URI from the FileProvider instead of a file
                // URI, because newer Android versions reject file URIs shared with other apps.
                Android.Net.Uri photoURI = FileProvider.GetUriForFile(
                    this,
                    "com.renmeno.diary.fileprovider",
                    file
                    );
                takepicture.PutExtra(MediaStore.ExtraOutput, photoURI);
                StartActivityForResult(takepicture, IMAGE_CAPTURE);
            };
            // From Android 6 onward, reading storage needs a runtime grant. Without it, the code
            // asks for the grant and returns, and OnRequestPermissionsResult opens the picker once
            // the grant is given.
            gfb.Click += (s, e) =>
            {
                CloseFabMenu();
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadExternalStorage) == Permission.Denied)
                    {
                        string[] permissions = { Android.Manifest.Permission.ReadExternalStorage };
                        RequestPermissions(permissions, PERMISSION_CODE);
                        return;
                    }
                }
                PickImage();
            };

        }
        [TargetApiAttribute(Value = 20)]
        public static void SetStatusBarGradient(Activity a)
        {
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                var window = a.Window;
                var background = ContextCompat.GetDrawable(a, Resource.Drawable.gradient_color);

                // The window must draw the system bar backgrounds for the transparent bar colours
                // to take effect.
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.SetStatusBarColor(Android.Graphics.Color.Transparent);
                window.SetNavigationBarColor(Android.Graphics.Color.Transparent);
                window.SetBackgroundDrawableResource(Resource.Drawable.gradient_color);
            }
        }
        private void PickImage()
        {
            // Lets the user choose any image through ACTION_GET_CONTENT. The chosen URI returns to
            // OnActivityResult under IMAGE_BROWSE.
            Intent pickImage = new Intent();
            pickImage.SetType("image/*");
            pickImage.SetAction(Intent.ActionGetContent);
            StartActivityForResult(pickImage, IMAGE_BROWSE);
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Only one permission is requested, so only the first result is checked. An empty
            // result array, as from an interrupted request, counts as a denial.
            if (requestCode == PERMISSION_CODE)
            {
                if (grantResults.Length != 0 && grantResults[0] == Permission.Granted)
                {
                    PickImage();
                }
                else
                {
                    Toast.MakeText(this, "Denied", ToastLength.Short).Show();
                }
            }
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Adds the save action that OnOptionsItemSelected handles.
            MenuInflater.Inflate(Resource.Menu.add_entry, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_save)
            {
                //Edit entry 
                if (extras != null && intentData.HasExtra(EDIT_ENTRY) && editClicked == 1)
                {
                    int pos = extras.GetInt(EDIT_ENTRY);
                    var entries = EntryRecyclerviewAdapter.GetEntries();

                    // An empty title or note shows a toast and returns false, so the screen stays
                    // open with its input intact.
                    if (string.IsNullOrEmpty(_entry_title.Text.ToString()) || string.IsNullOrEmpty(_entry_note.Text.ToString()))
                    {
                        Toast.MakeText(this, "Oops you did not enter the entry correctly", ToastLength.Short).Show();
                        return false;
                    }
                    string title = _entry_title.Text.ToString();
                    string note = _entry_note.Text.ToString();

                    // Maps the spinner name to its bitmap, for example "Sad" to the sad bitmap.
                    // Unmatched names and a null name both use the normal bitmap, so the names
                    // here must match InitList exactly.
                    switch (_selectedEmojiName)
                    {
                        case "Normal mood":

                            emoji = BitmapConverter.ConvertToByteArray(normal);

                            break;

                        case "Happy":

                            emoji = BitmapConverter.ConvertToByteArray(happy);
                            break;

                        case "Laughing":

                            emoji = BitmapConverter.ConvertToByteArray(laughing);
                            break;

                        case "Surprised":

                            emoji = BitmapConverter.ConvertToByteArray(surprised);
                            break;

                        case "Love":

                            emoji = BitmapConverter.ConvertToByteArray(love);
                            break;


                        case "Sad":

                            emoji = BitmapConverter.ConvertToByteArray(sad);
                            break;

                        case "Crying":

                            emoji = BitmapConverter.ConvertToByteArray(crying);
                            break;

                        case "Crazy":

                            emoji = BitmapConverter.ConvertToByteArray(crazy);
                            break;

                        case "Angry":

                            emoji = BitmapConverter.ConvertToByteArray(angry);
                            break;
                        case "Thinking":

                            emoji = BitmapConverter.ConvertToByteArray(thinking);
                            break;
                        default:

                            emoji = BitmapConverter.ConvertToByteArray(normal);
                            break;

                    }
                    //Update the current selected entry
                    try
                    {
                        // The database work runs on a pool thread, and Wait holds this method
                        // until it ends, so Finish never comes before the writes. A failure inside
                        // reaches the catch below wrapped in an AggregateException.
                        Task.Run(async () =>
                        {
                            // Changes the entry object held in the shared list directly, so
                            // screens that show that list see the new values.
                            var entry = entries[pos];
                            entry.Title = title;
                            entry.Note = note;
                            entry.Entrydate = DateTime.Now;
                            entry.Emoji = emoji;
                            entry.EmojiPos = moodselectionindex;
                            var listofimages = new List<Photo>();
                            // Every gallery image, including ones loaded from existing files, is
                            // written to a new GUID-named JPEG at quality 50 in the app's local
                            // data folder, and a new Photo row is created for it.
                            for (int i = 0; i < _listofimages.Count; i++)
                            {
                                path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Guid.NewGuid() + ".jpg");
                                try
                                {
                                    using var stream = new FileStream(path, FileMode.Create);
                                    await _listofimages[i].bitmap.CompressAsync(Android.Graphics.Bitmap.CompressFormat.Jpeg, 50, stream);
                                    stream.Close();
                                }
                                catch (Exception)
                                {
                                    // The toast is posted to the UI thread because this code runs
                                    // on a pool thread. Rethrowing stops the save, and the outer
                                    // catch then shows the error.
                                    RunOnUiThread(() => Toast.MakeText(this, "Error creating file", ToastLength.Short).Show());
                                    path = "didnt wa";
                                    throw;
                                }
                                Photo newPhoto = new Photo
                                {
                                    PicturePath = path
                                };
                                listofimages.Add(newPhoto);
                                await DBEngine.DB.InsertAsync(newPhoto);
                                }
                            // The entry's photos are replaced by the newly written set.
                            // UpdateWithChildrenAsync then stores the link between the entry and
                            // those Photo rows.
                            entry.Photos = listofimages;                            
                            entries.Add(entry);
                            await DBEngine.DB.UpdateAsync(entry);
                            await DBEngine.DB.UpdateWithChildrenAsync(entry);
                            // Refreshes the details screen's list when that adapter exists.
                            DetailsActivity._rCAdapter?.NotifyDataSetChanged();
                        }).Wait();
                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show();
                    }
                    editClicked = 0;
                }
                //add new entry
                else
                {
                    if (string.IsNullOrEmpty(_entry_title.Text.ToString()) || string.IsNullOrEmpty(_entry_note.Text.ToString()))
                    {
                        Toast.MakeText(this, "Oops you did not enter the entry correctly", ToastLength.Short).Show();
                        return false;
                    }
                    string title = _entry_title.Text.ToString();
                    string note = _entry_note.Text.ToString();

                    switch (_selectedEmojiName)
                    {
                        case "Normal mood":

                            emoji = BitmapConverter.ConvertToByteArray(normal);

                            break;

                        case "Happy":

                            emoji = BitmapConverter.ConvertToByteArray(happy);
                            break;

                        case "Laughing":

                            emoji = BitmapConverter.ConvertToByteArray(laughing);
                            break;

                        case "Surprised":

                            emoji = BitmapConverter.ConvertToByteArray(surprised);
                            break;

                        case "Love":

                            emoji = BitmapConverter.ConvertToByteArray(love);
                            break;


                        case "Sad":

                            emoji = BitmapConverter.ConvertToByteArray(sad);
                            break;

                        case "Crying":

                            emoji = BitmapConverter.ConvertToByteArray(crying);
                            break;

                        case "Crazy":

                            emoji = BitmapConverter.ConvertToByteArray(crazy);
                            break;

                        case "Angry":

                            emoji = BitmapConverter.ConvertToByteArray(angry);
                            break;
                        case "Thinking":

                            emoji = BitmapConverter.ConvertToByteArray(thinking);
                            break;
                        default:

                            emoji = BitmapConverter.ConvertToByteArray(normal);
                            break;

                    }
                    try
                    {
                        Task.Run(async () => {
                            var newEntry = new Entry();
                            newEntry.Title = title;
                            newEntry.Note = note;
                            newEntry.Emoji = emoji;
                            newEntry.EmojiPos = moodselectionindex;
                            newEntry.Entrydate = DateTime.Now;
                            var listofimages = new List<Photo>();
                            // The field is replaced by a fresh list that will hold only the new
                            // entry, which is then handed to the main adapter.
                            entries = new List<Entry>();

                            for (int i = 0; i < _listofimages.Count; i++)
                            {
                                path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Guid.NewGuid() + ".jpg");
                                try
                                {
                                    using FileStream stream = new FileStream(path, FileMode.Create);
                                    await _listofimages[i].bitmap.CompressAsync(Android.Graphics.Bitmap.CompressFormat.Jpeg, 50, stream);
                                    stream.Close();
                                }
                                catch (Exception)
                                {
                                    RunOnUiThread(() => Toast.MakeText(this, "Error creating file", ToastLength.Short).Show());
                                    path = "didnt wa";
                                    throw;
                                }
                                Photo newphoto = new Photo
                                {
                                    PicturePath = path
                                };
                                // Each Photo row is inserted before the entry. The entry is
                                // inserted after the loop, and UpdateWithChildrenAsync then
                                // records its link to the photos.
                                await DBEngine.DB.InsertAsync(newphoto);
                                listofimages.Add(newphoto);
                            }
                            newEntry.Photos = listofimages;
                            entries.Add(newEntry);
                            await DBEngine.DB.InsertAsync(newEntry);
                            await DBEngine.DB.UpdateWithChildrenAsync(newEntry);
                        }).Wait();

                        // Runs only after Wait has returned, so the list already holds the saved
                        // entry. The main screen's adapter receives a copy of that list.
                        MainActivity.entryadapter.SetEntries(new List<Entry>(entries));
                        Toast.MakeText(this, Resource.String.entry_saved, ToastLength.Long).Show();
                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show();
                    }

                }
                // Reached after both paths, including after a failed save whose error was shown,
                // and it returns to the parent screen.
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        private void _mood_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The selected item comes back as a Java object and is cast to EmojiItem by the
            // helper. Its position and name feed the save step.
            Spinner spinner = (Spinner)sender;
            EmojiItem emojiItem = ObjectTypeHelper.Cast<EmojiItem>(spinner.SelectedItem);
            moodselectionindex = spinner.SelectedItemPosition;
            _selectedEmojiName = emojiItem.EmojiName;
            Toast.MakeText(this, _selectedEmojiName, ToastLength.Short).Show();
        }
        private void InitList()
        {
            // The order of the list is the EmojiPos index, and each name is a case in the save
            // switch. Reordering the list or renaming an item changes which mood is saved or
            // restored.
            emojis = new List<EmojiItem>
            {
                new EmojiItem("Normal mood", Resource.Drawable.normalemoji),
                new EmojiItem("Happy", Resource.Drawable.happyemoji),
                new EmojiItem("Laughing", Resource.Drawable.laughingemoji),
                new EmojiItem("Surprised", Resource.Drawable.surprisedemoji),
                new EmojiItem("Love", Resource.Drawable.loveemoji),
                new EmojiItem("Sad", Resource.Drawable.sademoji),
                new EmojiItem("Crying", Resource.Drawable.cryingemoji),
                new EmojiItem("Crazy", Resource.Drawable.crazyemoji),
                new EmojiItem("Angry", Resource.Drawable.angryemoji),
                new EmojiItem("Thinking", Resource.Drawable.thinkingemoji)
            };
        }
        private void CloseFabMenu()
        {
            // Clears the flag before the animations start so that the listener sees the menu as
            // closed when they end.
            isFabOpen = false;
            fb.Animate().Rotation(0.0f);
            cfb.Animate().TranslationY(0.0f).Rotation(45f);
            // The listener sits only on the gallery button's animation, and it hides both buttons
            // once that animation ends.
            gfb.Animate().TranslationY(0.0f).Rotation(22f).SetListener(new FabAnimatorListener(cfb, gfb));
        }
        private void ShowFabMenu()
        {
            isFabOpen = true;
            // The buttons are made visible before they animate up. The camera button rises 120
            // pixels and the gallery button 75, which stacks them above the main button.
            gfb.Visibility = ViewStates.Visible;
            cfb.Visibility = ViewStates.Visible;
            fb.Animate().Rotation(135f);
            cfb.Animate().TranslationY(-120f).Rotation(0f);
            gfb.Animate().TranslationY(-75f).Rotation(0f);
        }
        /// <summary>
        /// Hides the given views when an animation ends, but only if the menu is still closed at
        /// that moment.
        /// </summary>
        private class FabAnimatorListener : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener
        {
            private Android.Views.View[] viewsToHide;

            public FabAnimatorListener(params Android.Views.View[] viewsToHide)
            {
                this.viewsToHide = viewsToHide;
            }

            public void OnAnimationCancel(Android.Animation.Animator animation)
            {
            }

            public void OnAnimationEnd(Android.Animation.Animator animation)
            {
                // Checked at the end rather than at the start, because the menu may have been
                // reopened during the closing animation. The listener also stays on the gallery
                // button's animator, so it fires when an opening animation ends too, and the flag
                // then keeps the buttons visible.
                if (!isFabOpen)
                {
                    foreach (var vh in viewsToHide)
                    {
                        vh.Visibility = Android.Views.ViewStates.Gone;
                    }
                }
            }

            public void OnAnimationRepeat(Android.Animation.Animator animation)
            {
            }

            public void OnAnimationStart(Android.Animation.Animator animation)
            {
            }
        }
        private void InitEmojis()
        {
            // Decoded once at creation, so that saving only has to convert the chosen bitmap to
            // bytes.
            angry = BitmapFactory.DecodeResource(Resources, Resource.Drawable.angryemoji);
            crazy = BitmapFactory.DecodeResource(Resources, Resource.Drawable.crazyemoji);
            crying = BitmapFactory.DecodeResource(Resources, Resource.Drawable.cryingemoji);
            happy = BitmapFactory.DecodeResource(Resources, Resource.Drawable.happyemoji);
            laughing = BitmapFactory.DecodeResource(Resources, Resource.Drawable.laughingemoji);
            love = BitmapFactory.DecodeResource(Resources, Resource.Drawable.loveemoji);
            normal = BitmapFactory.DecodeResource(Resources, Resource.Drawable.normalemoji);
            sad = BitmapFactory.DecodeResource(Resources, Resource.Drawable.sademoji);
            surprised = BitmapFactory.DecodeResource(Resources, Resource.Drawable.surprisedemoji);
            thinking = BitmapFactory.DecodeResource(Resources, Resource.Drawable.thinkingemoji);
        }
        /// <summary>
        /// This is async void, so the picked image is decoded without blocking, and it is added to
        /// the gallery once decoding ends.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled pick or missing data adds nothing.
            if (requestCode == IMAGE_BROWSE && resultCode == Result.Ok && data != null)
            {
                var imageUri = data.Data;
                noteimage = new NoteImage();

                if (imageUri != null)
                {

                    try
                    {
                        // The URI may point into another app's storage, so it is read through the
                        // ContentResolver instead of as a file path.
                        using var imageStream = ContentResolver.OpenInputStream(imageUri);
                        var bitmap = await BitmapFactory.DecodeStreamAsync(imageStream);
                        noteimage.bitmap = bitmap;
                    }
                    catch (Exception)
                    {
                        Toast.MakeText(this, "Error", ToastLength.Short).Show();

                    }
                }
                // A picture that could not be opened or decoded is not added.
                if (noteimage.bitmap != null)
                {
                    _listofimages.Add(noteimage);
                    _adapter.NotifyDataSetChanged();
                }
            }
            else if (requestCode == IMAGE_CAPTURE && resultCode == Result.Ok)
            {
                // Decodes the file the camera wrote to the path stored when the camera was
                // launched, then appends it to the gallery.
                var bitmap = BitmapFactory.DecodeFile(picturePath);
                noteimage = new NoteImage();
                noteimage.bitmap = bitmap;
                _listofimages.Add(noteimage);
                _adapter.NotifyDataSetChanged();
            }
        }
    }
}
