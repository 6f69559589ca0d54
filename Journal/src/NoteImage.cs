/*
 * Feeds the entry screen's horizontal photo strip. NoteImage wraps one full-size bitmap, and the
 * adapter shows each as a scaled thumbnail with a delete button. The adapter keeps the list it is
 * given in a static field, so that list object is shared with the caller, and deletions here
 * remove the picture from it.
 */
using Android.Graphics;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;
using System.Collections.Generic;

namespace Journal
{
    public class ImageGalleryAdapter : RecyclerView.Adapter
    {
        public ImageGalleryAdapter(Android.Content.Context context, List<NoteImage> noteImages)
        {
            this.context = context;
            listofnoteimages = noteImages;
        }
        /// <summary>
        /// Static, so each new adapter instance replaces the list for all instances. The
        /// constructor stores the caller's list itself rather than a copy.
        /// </summary>
        public static List<NoteImage> listofnoteimages = new List<NoteImage>();

        private Android.Content.Context context;
        public static int itempos;

        public override int ItemCount => listofnoteimages.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            // Inflated against the parent for its layout parameters but not attached, because the
            // RecyclerView attaches the row itself.
            var itemview = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.add_recyclerview, parent, false);
            return new ImageGalleryViewHolder(itemview);
        }
        public override async void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            var noteimage = listofnoteimages[position];
            var galleryholder = (ImageGalleryViewHolder)holder;
            // A rebound holder drops the handler of its earlier photo, and the photo's place is
            // looked up at the tap, as earlier removals move it.
            galleryholder.delete.Click -= galleryholder.deleteclick;
            System.EventHandler deleteclick = (s, e) => {
                int index = listofnoteimages.IndexOf(noteimage);
                // The index is read before Remove, since the picture has no index afterwards.
                // NotifyItemRemoved then drops just that row and shifts the later ones.
                listofnoteimages.Remove(noteimage);
                NotifyItemRemoved(index);
            };
            // Stored so the next bind can unhook this handler, and so the thumbnail check below
            // can tell whether the holder has since been rebound.
            galleryholder.deleteclick = deleteclick;
            galleryholder.delete.Click += deleteclick;
            var image = galleryholder.imageView;
            // Only a thumbnail scaled down to 200 is displayed. The full bitmap stays in the
            // NoteImage for saving. A holder rebound meanwhile keeps its newer photo.
            var bitmap = await BitmapConverter.ScaleDownBitmap(noteimage.bitmap, 200, false);
            if (galleryholder.deleteclick == deleteclick)
            {
                image.SetImageBitmap(bitmap);
            }
        }

      

    }
    public class ImageGalleryViewHolder : RecyclerView.ViewHolder
    {
        public ImageView imageView { get; set; }
        public FloatingActionButton delete { get; set; }
        /// <summary>
        /// The delete handler currently attached. It also marks the most recent bind of this
        /// holder.
        /// </summary>
        public System.EventHandler deleteclick { get; set; }
        public ImageGalleryViewHolder(Android.Views.View itemview) : base(itemview)
        {
            imageView = itemview.FindViewById<ImageView>(Resource.Id.add_recyclerview_image_holder);
            delete = itemview.FindViewById<FloatingActionButton>(Resource.Id.btn_deleteimage);
        }
    }
    /// <summary>
    /// The full bitmap kept here is what the save step compresses and writes to a file.
    /// </summary>
    public class NoteImage
    {
        public Bitmap bitmap { get; set; }
    }
}
