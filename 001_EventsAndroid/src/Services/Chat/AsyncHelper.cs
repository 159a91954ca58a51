/*
 * Turns a callback-based request into an awaitable Task, with the action receiving a callback that
 * completes the task and the returned canceler tied to the token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Com.Quickblox.Core.Result;
using QuickBlox.Core;

namespace Events.Android.Services.Chat
{
    internal static class AsyncHelper
    {
        public static Task<Result> InvokeAsync(Func<IQBCallback, QBRequestCanceler> action, CancellationToken cancellationToken)
        {
            TaskCompletionSource<Result> taskSource = new TaskCompletionSource<Result>();
            CancellationTokenRegistration? cancelRegistration = null;

            var canceler = action(new QBActionCallback(delegate (Result res)
            {
                if (cancelRegistration != null)
                {
                    cancelRegistration.Value.Dispose();
                }

                taskSource.SetResult(res);
            }));

            // Cancelling the token only calls the canceler; the task itself finishes only when the
            // callback delivers a Result.
            cancelRegistration = cancellationToken.Register(canceler.Cancel);

            return taskSource.Task;
        }
    }
}
