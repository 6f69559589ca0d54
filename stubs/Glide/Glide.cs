// Stand-in for Glide: loads an image file into an ImageView on the main looper.
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace BumpTech.GlideLib
{
    public static class Glide
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string path) => new RequestBuilder(path);
    }

    public class RequestBuilder : Java.Lang.Object
    {
        readonly string path;

        internal RequestBuilder(string path)
        {
            this.path = path;
        }

        public void Into(ImageView view) => Device.Phone.Post(() => view.SetImageBitmap(BitmapFactory.DecodeFile(path)));
    }
}
