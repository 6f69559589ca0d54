/*
 * Records which side of a swiped row has its buttons revealed, if any.
 */
namespace Journal
{
    public enum ButtonState
    {
        Gone,
        Left_Visible,
        Right_Visible
    }
}
