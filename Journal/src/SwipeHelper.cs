using System;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;

namespace Journal
{
    /// <summary>
    /// Lets a row of the list be swiped left or right to show its buttons; nothing is removed on
    /// swipe. The state is static so OntouchListener can read and change it.
    /// </summary>
    public class SwipeHelper : ItemTouchHelper.Callback
    {
        public static bool swipeBack;

        public static float buttonWidth = 300;

        public static ButtonState buttonState = ButtonState.Gone;

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            return MakeMovementFlags(0, ItemTouchHelper.Left | ItemTouchHelper.Right);
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            return false;
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
        }

        /// <summary>
        /// While swipeBack is set the row is never swiped out, so it goes back on release.
        /// </summary>
        public override int ConvertToAbsoluteDirection(int flags, int layoutDirection)
        {
            if (swipeBack)
            {
                return 0;
            }
            return base.ConvertToAbsoluteDirection(flags, layoutDirection);
        }

        /// <summary>
        /// While a side's buttons are shown the row is held at least buttonWidth open to that side;
        /// otherwise the list's touch listener watches for the finger leaving.
        /// </summary>
        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            if (actionState == ItemTouchHelper.ActionStateSwipe)
            {
                if (buttonState == ButtonState.Left_Visible)
                {
                    dX = Math.Max(dX, buttonWidth);
                }
                else if (buttonState == ButtonState.Right_Visible)
                {
                    dX = Math.Min(dX, -buttonWidth);
                }
                else
                {
                    recyclerView.SetOnTouchListener(new OntouchListener(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive));
                }
            }
            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }
    }
}
