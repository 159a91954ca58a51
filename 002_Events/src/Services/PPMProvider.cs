/*
 * Scale factors for time layout: density units and pixels per minute, plus the header height.
 */
namespace Events.Services
{
    public interface PPMProvider
    {
        float DPInMinute {get;}

        float PixelsInMinute {get;}

        int HeaderHeight { get; }
    }
}
