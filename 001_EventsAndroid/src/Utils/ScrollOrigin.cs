/*
 * Mutable pair of vertical and horizontal scroll values as ints.
 */
namespace Events.Android.Utils
{
    public struct ScrollOrigin
    {
        public int Vertical;
        public int Horizontal;
    }
}
