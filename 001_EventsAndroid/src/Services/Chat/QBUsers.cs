/*
 * Turns QuickBlox user sign-in and sign-up into tasks. Each method gives AsyncHelper.InvokeAsync a
 * lambda that starts the SDK call with the supplied callback, passes the cancellation token along,
 * and returns the SDK Result.
 */
using QuickBlox.Users.Model;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Events.Android.Services.Chat
{
	internal sealed class QBUsers
	{
		public QBUsers()
		{
		}

		public static async Task<Com.Quickblox.Core.Result.Result> SignInAsync(QBUUser user, CancellationToken cancellationToken = default(CancellationToken))
		{
			var result = await AsyncHelper.InvokeAsync(cb => QuickBlox.Users.QBUsers.SignIn(user, cb), cancellationToken);

			return result;
		}

		public static async Task<Com.Quickblox.Core.Result.Result> SignUpAsync(QBUUser user, CancellationToken cancellationToken = default(CancellationToken))
		{
			var result = await AsyncHelper.InvokeAsync(cb => QuickBlox.Users.QBUsers.SignUp(user, cb), cancellationToken);

			return result;
		}
	}
}
