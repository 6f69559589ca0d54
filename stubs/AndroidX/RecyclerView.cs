// Stand-in for AndroidX RecyclerView: with an adapter and a layout manager it shows every row
// (laid out on the looper after each set, swap or notify), plus ListAdapter, DiffUtil and
// ItemTouchHelper, which plays a swipe as Android does.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layout;
        bool layoutPending;
        readonly ItemAnimator animator = new SimpleItemAnimator();
        readonly RecycledViewPool pool = new RecycledViewPool();
        internal readonly List<ViewHolder> Holders = new List<ViewHolder>();
        internal ItemTouchHelper TouchHelper;

        public RecyclerView(Context context) : base(context)
        {
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter?.Lists.Remove(this);
            this.adapter = adapter;
            adapter?.Lists.Add(this);
            RequestLayout();
        }

        public void SwapAdapter(Adapter adapter, bool removeAndRecycleExistingViews) => SetAdapter(adapter);

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            RequestLayout();
        }

        public ItemAnimator GetItemAnimator() => animator;

        internal override void Describe(List<string> parts)
        {
            parts.Add(ChildCount + " rows");
            base.Describe(parts);
        }

        public RecycledViewPool GetRecycledViewPool() => pool;

        internal void RequestLayout()
        {
            if (layoutPending)
                return;
            layoutPending = true;
            Device.Phone.Post(Layout);
        }

        // Creates and binds a holder for every position.
        void Layout()
        {
            layoutPending = false;
            RemoveAllViews();
            Holders.Clear();
            if (adapter == null || layout == null)
                return;
            // Every position gets a freshly created holder here, and none are recycled; Android
            // creates holders only for the rows that fit on screen and reuses them.
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.LayoutPosition = i;
                adapter.OnBindViewHolder(holder, i);
                Holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Lists = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged() => Lists.ForEach(l => l.RequestLayout());

            /// <summary>
            /// Redoes the whole layout here; Android removes and animates just that row.
            /// </summary>
            public void NotifyItemRemoved(int position) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int LayoutPosition { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
        }

        public class RecycledViewPool : Java.Lang.Object
        {
            public void Clear()
            {
            }
        }
    }

    public class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
        public bool SupportsChangeAnimations { get; set; }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;

        public LinearLayoutManager(Context context)
        {
        }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
        }
    }

    public static class DiffUtil
    {
        public abstract class ItemCallback : Java.Lang.Object
        {
            public abstract bool AreItemsTheSame(Java.Lang.Object oldItem, Java.Lang.Object newItem);

            public abstract bool AreContentsTheSame(Java.Lang.Object oldItem, Java.Lang.Object newItem);
        }
    }

    public abstract class ListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The diff callback is ignored in this stub, and there is no SubmitList or item list to
        /// diff.
        /// </summary>
        protected ListAdapter(DiffUtil.ItemCallback diffCallback)
        {
        }
    }

    public class ItemTouchHelper : Java.Lang.Object
    {
        public const int Left = 4, Right = 8, ActionStateSwipe = 1;

        readonly Callback callback;

        public ItemTouchHelper(Callback callback)
        {
            this.callback = callback;
        }

        public void AttachToRecyclerView(RecyclerView recyclerView) => recyclerView.TouchHelper = this;

        // A swipe of the row by dX: drawn while the finger moves, the finger's Up goes to the list's
        // touch listener, then the release: the row goes back where ConvertToAbsoluteDirection answers
        // no swipe direction, else it is swiped out.
        internal void Swipe(RecyclerView list, int row, float dX)
        {
            var holder = list.Holders[row];
            var canvas = new Canvas();
            int direction = dX < 0 ? Left : Right;
            int flags = callback.GetMovementFlags(list, holder);
            if (((flags >> 8) & direction) == 0)
                return;
            callback.OnChildDraw(canvas, list, holder, dX, 0, ActionStateSwipe, true);
            list.TouchListener?.OnTouch(list, new MotionEvent(MotionEventActions.Up));
            if (((callback.ConvertToAbsoluteDirection(flags, 0) >> 8) & direction) == 0)
            {
                callback.OnChildDraw(canvas, list, holder, 0, 0, ActionStateSwipe, false);
                return;
            }
            callback.OnChildDraw(canvas, list, holder, dX, 0, ActionStateSwipe, false);
            callback.OnSwiped(holder, direction);
        }

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            /// <summary>
            /// Flags come back unchanged in this stub; Android's base method turns relative Start
            /// and End flags into Left and Right for the layout direction.
            /// </summary>
            public virtual int ConvertToAbsoluteDirection(int flags, int layoutDirection) => flags;

            // Draws the row moved by dX, dY.
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
                viewHolder.ItemView.TranslationX = dX;
                viewHolder.ItemView.TranslationY = dY;
            }

            // Idle flags hold both, then the swipe byte, then the drag byte.
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => (swipeFlags | dragFlags) | (swipeFlags << 8) | (dragFlags << 16);
        }
    }
}
