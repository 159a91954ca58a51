/*
 * Schedule display variants: none, full schedule, favorites, or what's on.
 */
namespace Events.ViewModels
{
    public enum ScheduleHack
    {
        None,
        Schedule,
        Favorites,
        WhatsOn
    }

}
