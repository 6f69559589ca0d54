// Stand-in for PhotoView's zoomable image view: a plain ImageView here.
using Android.Content;
using Android.Widget;

namespace ImageViews.Photo
{
    public class PhotoView : ImageView
    {
        public PhotoView(Context context) : base(context)
        {
        }
    }
}
