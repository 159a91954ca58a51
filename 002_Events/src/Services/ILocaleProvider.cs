/*
 * Supplies the current locale string, which is used for example in update request paths.
 */
namespace Events.Services
{
    public interface ILocaleProvider
    {
        string Locale { get; }
    }
}
