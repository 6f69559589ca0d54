/*
 * Runs a chain of touch listeners that keeps a swiped row's buttons open until the next tap. When
 * a gesture ends and the captured dX is more than a button width either way, OntouchListener sets
 * the shared SwipeHelper.buttonState, disables row clicks and puts RcOntouchListener on the
 * RecyclerView. On the next Down, that listener is replaced by RcOntouchUpListener. On the
 * following Up, RcOntouchUpListener calls OnChildDraw with the original swipe arguments, installs
 * the inert RCOntouchfinal and re-enables clicks. Every listener returns false, so no event is
 * consumed.
 */
using System;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Journal
{
    class OntouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        /// <summary>
        /// Captures the swipe's drawing arguments so the later listeners in the chain can pass them
        /// on unchanged.
        /// </summary>
        public OntouchListener(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            this.c = c;
            this.recyclerView = recyclerView;
            this.viewHolder = viewHolder;
            this.dX = dX;
            this.dY = dY;
            this.actionState = actionState;
            this.isCurrentlyActive = isCurrentlyActive;
        }

        private Canvas c;
        private RecyclerView recyclerView;
        private RecyclerView.ViewHolder viewHolder;
        private float dX;
        private float dY;
        private int actionState;
        private bool isCurrentlyActive;

        public bool OnTouch(View v, MotionEvent e)
        {
            // True only when the finger lifts or the gesture is cancelled, so the checks below run
            // once, at the end of a swipe.
            SwipeHelper.swipeBack = e.Action == MotionEventActions.Cancel || e.Action == MotionEventActions.Up;
            
            if (SwipeHelper.swipeBack)
            {
                // With a button width of 300, a dX of -350 reveals the right buttons and 350 the
                // left. A dX of 120 matches neither branch and leaves buttonState as it was.
                if (dX < -SwipeHelper.buttonWidth)
                {
                    SwipeHelper.buttonState = ButtonState.Right_Visible;
                }
                else if (dX > SwipeHelper.buttonWidth)
                {
                    SwipeHelper.buttonState = ButtonState.Left_Visible;

                }
                // Only a revealed state advances the chain, and with it the recycler's touch
                // listener is replaced.
                if(SwipeHelper.buttonState != ButtonState.Gone)
                {
                    SetTouchDownListener(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
                    // Rows stop accepting clicks while buttons are shown; RcOntouchUpListener
                    // turns them back on.
                    RcOntouchUpListener.SetItemClickable(recyclerView, false);
                }
                
            }


            return false;
        }


        private void SetTouchDownListener(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            recyclerView.SetOnTouchListener(new RcOntouchListener(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive));
        }


        /// <summary>
        /// Final stage before RCOntouchfinal: waits for the finger to lift after the tap that
        /// follows a reveal.
        /// </summary>
        public class RcOntouchUpListener : Java.Lang.Object, View.IOnTouchListener
        {
            public RcOntouchUpListener(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
                this.c = c; this.recyclerView = recyclerView;
                this.viewHolder = viewHolder;
                this.dX = dX;
                this.dY = dY;
                this.actionState = actionState;
                this.isCurrentlyActive = isCurrentlyActive;
            }

            private Canvas c;
            private RecyclerView recyclerView;
            private RecyclerView.ViewHolder viewHolder;
            private float dX;
            private float dY;
            private int actionState;
            private bool isCurrentlyActive;

            public bool OnTouch(View v, MotionEvent e)
            {
                if (e.Action == MotionEventActions.Up)
                {
                   
                    // A new SwipeHelper instance is used; the call relies only on the arguments
                    // captured at reveal time.
                    SwipeHelper swipeHelper = new SwipeHelper();
            
                    swipeHelper.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
                    // Ends the chain, since RCOntouchfinal reacts to nothing and later touches
                    // pass straight through.
                    recyclerView.SetOnTouchListener(new RCOntouchfinal());
                    SetItemClickable(recyclerView, true);
                }

                return false;
            }

            public static void SetItemClickable(RecyclerView recyclerView, bool clickable)
            {
                // Covers only the children attached at this moment; rows bound later keep their
                // own Clickable setting.
                for (int x = 0; x < recyclerView.ChildCount; x ++)
                {
                    recyclerView.GetChildAt(x).Clickable = clickable;
                }
            }
        }

        public class RcOntouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            public RcOntouchListener(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
                this.c = c;
                this.recyclerView = recyclerView;
                this.viewHolder = viewHolder;
                this.dX = dX;
                this.dY = dY;
                this.actionState = actionState;
                this.isCurrentlyActive = isCurrentlyActive;
            }

            private Canvas c;
            private RecyclerView recyclerView;
            private RecyclerView.ViewHolder viewHolder;
            private float dX;
            private float dY;
            private int actionState;
            private bool isCurrentlyActive;

            public bool OnTouch(View v, MotionEvent e)
            {
                // Only a Down moves the chain on; any other action leaves this listener in place.
                if (e.Action == MotionEventActions.Down)
                {
                    SetUpTouchUpListener(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);

                }
                return false;
            }

            private void SetUpTouchUpListener(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
                recyclerView.SetOnTouchListener(new RcOntouchUpListener(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive));
            }

        }

        /// <summary>
        /// Terminal listener that replaces the chain and ignores every event.
        /// </summary>
        public class RCOntouchfinal :Java.Lang.Object, View.IOnTouchListener
        {
            public bool OnTouch(View v, MotionEvent e)
            {
                return false;
            }
        }

       
    }
}
