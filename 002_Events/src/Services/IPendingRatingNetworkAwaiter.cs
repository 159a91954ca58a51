/*
 * Schedules pending rating work; it takes no arguments and returns nothing.
 */
namespace Events.Services
{
    public interface IPendingRatingNetworkAwaiter
    {
        void Schedule ();
    }
}
