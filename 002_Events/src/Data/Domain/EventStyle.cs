/*
 * Layout styles for events, with values 0 to 4 plus None at -1. The later names are aliases that
 * share those values.
 */
namespace Events.Data.Domain
{
    public enum EventStyle
    {
        None = -1,
        SessionEvent = 0,
        CommonEvent = 1,
        FillerEvent = 2,
        TrackEvent = 3,
        TrackHeader = 4,
        TypeCount = 5,
        ReportStyle = SessionEvent,
        EventStyle = CommonEvent,
        FillerStyle = FillerEvent,
        PlaceTitleStyle = TrackEvent,
        calendar = CommonEvent
    }
}
