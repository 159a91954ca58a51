/*
 * Wraps callback-based session creation in a task through AsyncHelper, so callers can await the
 * Result and cancel the pending request with a token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Com.Quickblox.Core.Result;
using QuickBlox.Core;

namespace Events.Android.Services.Chat
{
    internal sealed class QBAuth
    {
        public static async Task<Result> CreateSessionAsync(CancellationToken cancellationtoken = default(CancellationToken))
        {
            Result res = await AsyncHelper.InvokeAsync(QuickBlox.Auth.QBAuth.CreateSession, cancellationtoken);

            return res;
        }
    }
}
