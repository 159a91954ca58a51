/*
 * Layout values of a scheduled event: X, Y, Width and its length in minutes.
 */
namespace Events
{
    public interface IScheduledEvent
    {
        int X { get; set; }

        int Width { get; set; }

        int Minutes { get; set; }

        int Y { get; set; }
    }
}
