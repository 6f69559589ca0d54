/*
 * Declares a click callback that receives an integer position.
 */
namespace Journal
{
    interface IMyButtonClickListener
    {
        void Onclick(int pos);
    }
}
