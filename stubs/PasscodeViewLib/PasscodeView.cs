// Stand-in for the bound Java classes of the PasscodeView library (com.hanks.passcodeview): plain
// views, compiled into the binding assembly JavaInterop, where its type registrations look.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Hanks.PasscodeViewLib
{
    public class PasscodeView : FrameLayout
    {
        public PasscodeView(Context context) : base(context)
        {
        }
    }

    public class CircleView : View
    {
        public CircleView(Context context) : base(context)
        {
        }
    }
}
