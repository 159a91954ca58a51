/*
 * Shows a confirmation dialog described by a Confirmation value.
 */
namespace Events.PlatformBridge
{
    public interface IConfirmationService
    {
        void ShowConfirmationDialog(Confirmation confirmation);
    }
}
