/*
 * Declares QBAction, a delegate taking one Quickblox Result object.
 */
namespace Events.Android.Services.Chat
{
    internal delegate void QBAction(Com.Quickblox.Core.Result.Result result);
}
