/*
 * Shows alerts or typed messages. Positive is an alias of Info and Error is an alias of Warning,
 * so only two distinct message types exist.
 */
namespace Events.PlatformBridge
{
    public enum MessageType { Info, Warning, Positive = Info, Error = Warning }

    public struct UIAlert
    {
        public string Title;
        public string Message;
    }

    public interface IAlertService
    {
        void Show(UIAlert alert);

        void ShowMessage(string message, MessageType type);
    }
}
