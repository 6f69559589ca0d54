// Stand-in for AndroidX ViewPager's PagerAdapter.
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
    }
}
