/*
 * Chat error kinds with fixed numeric values: TimestampError and Unknown.
 */
namespace Events.Services.Chat
{
    public enum ChatErrorType 
    {
        TimestampError = 422,
        Unknown = 423
    }
}
