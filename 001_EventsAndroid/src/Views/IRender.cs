/*
 * Empty marker interface: it declares no members, so implementing it adds no obligations.
 */
namespace Events.Android.Views
{
    public interface IRender
    {
    }
}
