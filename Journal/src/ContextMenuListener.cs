/*
 * Receives the item chosen in an entry's popup menu and forwards it to the adapter's static
 * menuClicked handler, together with the list position captured when the menu was built.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Journal
{
    public class ContextMenuListener : Java.Lang.Object, PopupMenu.IOnMenuItemClickListener
    {

        private int pos;

        private Context ctx;

        public ContextMenuListener(Context context,int pos)
        {
            this.pos = pos;

            ctx = context;

        }
        public bool OnMenuItemClick(IMenuItem item)
        {
            EntryRecyclerviewAdapter.menuClicked.onMenuActionClicked(pos, item);
            return false;
        }
    }
}
