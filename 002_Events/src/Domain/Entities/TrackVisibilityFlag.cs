/*
 * Track visibility values: hidden is 0, show description is 1, show events is 2.
 */
namespace Events.Domain.Entities
{
    public enum TrackVisibilityFlag
    {
        VisibilityFlagHidden = 0,
        VisibilityFlagShowDescription = 1,
        VisibilityFlagShowEvents = 2
    }
}
