/*
 * Supplies ViewPager pages, one per string in pictures, each showing the image at that string
 * parsed as a Uri. When the pager asks for a position, InstantiateItem inflates ImageLayout, loads
 * the image into details_image and adds the page to the container. The page view it returns is
 * also the page's key: IsViewFromObject matches it by equality and DestroyItem removes it.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using System;
using System.Collections.Generic;

namespace Journal
{
    /// <summary>
    /// Pages the photos of an entry; each string in pictures is parsed as a Uri.
    /// </summary>
    public class ImageViewPagerAdapter : PagerAdapter
    {
        Context context;
        public List<string> pictures;
        /// <summary>
        /// Overwritten on every InstantiateItem call, so it holds only the most recently inflated
        /// page.
        /// </summary>
        View imagelayout;
        LayoutInflater layoutInflater;
        public static ImageView imageview;

        public ImageViewPagerAdapter(Context context, List<string> pictures)
        {

            this.context = context;
            this.pictures = pictures;
            layoutInflater = LayoutInflater.From(context);
        }

        /// <summary>
        /// Reads the list each time it is asked, so the list must not be null.
        /// </summary>
        public override int Count => pictures.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object o)
        {
            return view.Equals(o);
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // attachToRoot is false, so the view comes back unattached and is added to the
            // container explicitly below.
            imagelayout = layoutInflater.Inflate(Resource.Layout.ImageLayout, container, false);

            ImageView imageView = imagelayout.FindViewById<ImageView>(Resource.Id.details_image);


            imageView.SetImageURI(Android.Net.Uri.Parse(pictures[position]));

            container.AddView(imagelayout, 0);

            

            return imagelayout;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object o)
        {
            // A page that leaves the offscreen window is removed from the container.
            container.RemoveView((View)o);
        }

    }
}
