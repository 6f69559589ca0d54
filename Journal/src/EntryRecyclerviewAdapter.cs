/*
 * Feeds journal entries to a RecyclerView, choosing one of three row layouts by photo count and
 * binding each row's date, title, note, emoji and first photo. The entry list lives in a static
 * field. SetEntries replaces that field and other classes read it through GetEntries, so row
 * positions index that shared list. Each holder applies the font named in shared preferences when
 * it is created and forwards taps to the adapter's ItemClick event. On long press it shows a popup
 * menu, and the choice reaches the static menuClicked handler through ContextMenuListener.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using BumpTech.GlideLib;
using Google.Android.Material.Card;
using Journal.Models;
using Xamarin.Essentials;

namespace Journal
{
    /// <summary>
    /// Rows come from the static _entries list and ItemCount, not from a list submitted to the
    /// ListAdapter base, so the shown rows change only through SetEntries followed by a notify
    /// call.
    /// </summary>
    public class EntryRecyclerviewAdapter : ListAdapter
    {
        public int Single_Photo = 1;

        public int Multiple_photo = 2;

        public int No_photo = 3;

        /// <summary>
        /// Static so ContextMenuListener can reach the handler without a reference to the adapter;
        /// each new adapter overwrites it.
        /// </summary>
        public static IMenuClicked menuClicked;

        Entry _entry;

        private Context context;

        /// <summary>
        /// Shared through GetEntries with MainActivity and its dialog listeners. The constructor
        /// resets it to an empty list, and SetEntries stores the caller's list itself, so removing
        /// an item from that list changes what the adapter shows.
        /// </summary>
        public static List<Entry> _entries;

        public static List<string> pictures = new List<string>();

        public List<Entry> filteredList;

        public FilterHelper filterHelper;

        public event EventHandler<int> ItemClick;

        public EntryRecyclerviewAdapter(Context context,  IMenuClicked menuclicked) : base(new Diff())
        {
            this.context = context;

            menuClicked =  menuclicked;

            _entries = new List<Entry>();

        }
        /// <summary>
        /// Picks the layout by photo count: one photo gives Single_Photo (1), three photos give
        /// Multiple_photo (2), and none gives No_photo (3). OnCreateViewHolder maps these back to
        /// the three layouts.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            _entry = _entries[position];
            if (_entry.Photos.Count == 1)
            {
                return Single_Photo;
            }
            else if (_entry.Photos.Count > 1)
            {
                return Multiple_photo;
            }
            else
            {
                return No_photo;
            }
        }
        public override int ItemCount
        {
            get
            {
                return _entries.Count;
            }
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as EntryViewHolder).Bind(_entries[position], position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent,int viewType)
        {
            View itemView;
            if (viewType == Single_Photo)
            {
                 itemView = LayoutInflater.From(context).Inflate(Resource.Layout.entry_list_layout, parent, false);
            }else if (viewType == Multiple_photo)
            {
                 itemView = LayoutInflater.From(context).Inflate(Resource.Layout.entry_list_layout2, parent, false);
            }
            else
            {
                 itemView = LayoutInflater.From(context).Inflate(Resource.Layout.entry_list_layout3, parent, false);
            }
            // Every holder shares the adapter's OnClick, so a tap on any row raises ItemClick with
            // that row's position.
            return new EntryViewHolder(itemView, OnClick);
        }

        /// <summary>
        /// Passed to the ListAdapter base. Both checks unwrap items with Cast, which returns null
        /// unless the item has an Instance property holding an Entry; reading Id on that null then
        /// throws.
        /// </summary>
        public class Diff : DiffUtil.ItemCallback
        {
            public override bool AreContentsTheSame(Java.Lang.Object p0, Java.Lang.Object p1)
            {
                return p0.Cast<Entry>().Id == p1.Cast<Entry>().Id;

            }

            public override bool AreItemsTheSame(Java.Lang.Object p0, Java.Lang.Object p1)
            {
                return p0.Cast<Entry>().Equals(p1.Cast<Entry>());

            }
        }

        public class EntryViewHolder : RecyclerView.ViewHolder, View.IOnCreateContextMenuListener
        {
            public TextView date { get; set; }

            public TextView title { get; set; }

            public TextView note { get; set; }

            public MaterialCardView container { get; set; }

            public ImageView emoji_icon { get; set; }

            public ImageView entry_photo { get; set; }

            public ImageView collection_indicator { get; set; }

            /// <summary>
            /// Set in each Bind. The long-press menu reports this position, while a plain tap
            /// reports LayoutPosition read at tap time.
            /// </summary>
            private int clicked_position;

            /// <summary>
            /// The entry last bound to this holder, so a late emoji decode for an earlier entry is
            /// dropped.
            /// </summary>
            private Entry bound_entry;

            private Typeface comic;

            private Typeface ebrima;

            private Typeface gabriola;

            private Typeface lucida;

            public EntryViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                // Fonts must be loaded before the preference branch below applies them; ItemView
                // is already set by the base constructor.
                InitFontFace();

                date = itemView.FindViewById<TextView>(Resource.Id.date);

                title = itemView.FindViewById<TextView>(Resource.Id.title);

                note = itemView.FindViewById<TextView>(Resource.Id.note);

                emoji_icon = itemView.FindViewById<ImageView>(Resource.Id.emojicon);

                entry_photo = itemView.FindViewById<ImageView>(Resource.Id.picture);

                collection_indicator = itemView.FindViewById<ImageView>(Resource.Id.collection_icon);

                container = itemView.FindViewById<MaterialCardView>(Resource.Id.container);

                itemView.Click += (s, e) => listener(base.LayoutPosition);

                // A long press calls OnCreateContextMenu below, which shows a popup instead of
                // filling the platform context menu.
                itemView.SetOnCreateContextMenuListener(this);

                // set current font
                var pref = PreferenceManager.GetDefaultSharedPreferences(itemView.Context);

                // A missing preference gives an empty string, and any value other than the three
                // names checked falls to the last branch, so Ebrima is the default. The font is
                // read only here, so a holder keeps it until a new holder is created.
                var fontstyle = pref.GetString("fontstyle", "");
                if (fontstyle == "Ebrima")
                {
                    note.SetTypeface(ebrima, TypefaceStyle.Normal);

                    title.SetTypeface(ebrima, TypefaceStyle.Normal);

                    date.SetTypeface(ebrima, TypefaceStyle.Normal);
                }
                else
                if (fontstyle == "Comic")
                {
                    note.SetTypeface(comic, TypefaceStyle.Normal);

                    title.SetTypeface(comic, TypefaceStyle.Normal);

                    date.SetTypeface(comic, TypefaceStyle.Normal);
                }
                else
                if (fontstyle == "Gabriola")
                {
                    note.SetTypeface(gabriola, TypefaceStyle.Normal);

                    title.SetTypeface(gabriola, TypefaceStyle.Normal);

                   date.SetTypeface(gabriola, TypefaceStyle.Normal);



                }
                else
                if (fontstyle == "Lucida hand writing")
                {
                    note.SetTypeface(lucida, TypefaceStyle.Normal);

                    title.SetTypeface(lucida, TypefaceStyle.Normal);

                    date.SetTypeface(lucida, TypefaceStyle.Normal);


                }
                else
                {
                    note.SetTypeface(ebrima, TypefaceStyle.Normal);

                    title.SetTypeface(ebrima, TypefaceStyle.Normal);

                    date.SetTypeface(ebrima, TypefaceStyle.Normal);
                }

                
            }

            /// <summary>
            /// This is async void, so the emoji decode finishes after Bind returns. A recycled
            /// holder sets the bitmap and photo only if it still shows the entry they are for.
            /// </summary>
            public async void Bind(Entry entry,int position)
            {
                clicked_position = position;

                bound_entry = entry;

                // Only entries with more than one photo change the indicator's visibility here.
                if (entry.Photos.Count > 1)
                {
                   collection_indicator.Visibility = ViewStates.Visible;
                }

                // Text fields are set before the await so they show at once; the emoji follows
                // when decoding finishes.
                date.Text = entry.Entrydate.ToString();
                title.Text = entry.Title;
                note.Text = entry.Note;

                Bitmap bmap = await BitmapConverter.ConvertToBitmapAsync(entry.Emoji);
                if (bound_entry != entry)
                {
                    return;
                }
                emoji_icon.SetImageBitmap(bmap);

                // Only the first photo is shown, and Glide loads it into the row's picture view;
                // entries without photos skip this.
                if (entry.Photos.Count != 0)
                {
                    Glide.With(ItemView.Context)
                        .Load(entry.Photos[0].PicturePath)
                        .Into(entry_photo);
                }
                
            }

            /// <summary>
            /// The supplied menu is left empty. A PopupMenu anchored at the pressed row is built
            /// and shown instead, and its listener carries clicked_position so the chosen action
            /// applies to the entry bound last.
            /// </summary>
            public void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
            {

                PopupMenu popupMenu = new PopupMenu(v.Context, v);

                popupMenu.MenuInflater.Inflate(Resource.Menu.options_layout, popupMenu.Menu);

                popupMenu.SetOnMenuItemClickListener(new ContextMenuListener(v.Context, clicked_position));

                popupMenu.Show();     

              

            }

            private void InitFontFace()
            {
                comic = ResourcesCompat.GetFont(ItemView.Context, Resource.Font.COMICI);
                lucida = ResourcesCompat.GetFont(ItemView.Context, Resource.Font.LHANDW);
                gabriola = ResourcesCompat.GetFont(ItemView.Context, Resource.Font.GABRIOLA);
                ebrima = ResourcesCompat.GetFont(ItemView.Context, Resource.Font.EBRIMA);
            }
        }

        public static List<Entry> GetEntries()
        {
            return _entries;
        }

        /// <summary>
        /// Stores the given list as the shared static list and a copy in filteredList, then redraws
        /// every row. FilterHelper and MainActivity's search both end here.
        /// </summary>
        public void SetEntries(List<Entry> entries)
        {
            _entries = entries;
            filteredList = new List<Entry>(_entries);

            NotifyDataSetChanged();
        }
       
        /// <summary>
        /// Raises ItemClick with the tapped position; MainActivity uses it to open the entry's
        /// details.
        /// </summary>
        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        /// <summary>
        /// Implemented by MainActivity, which receives the row position and the chosen popup item.
        /// </summary>
        public interface IMenuClicked
        {
            void onMenuActionClicked(int p,IMenuItem menuItem);
        }
    }
}
