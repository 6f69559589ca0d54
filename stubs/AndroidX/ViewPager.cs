// Stand-in for AndroidX ViewPager's PagerAdapter.
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        // As on Android, an adapter that does not override it cannot let a page go.
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new System.NotSupportedException("Required method destroyItem was not overridden");
        }
    }
}
