/*
 * Forwards the app logger's messages to Android logcat, choosing the logcat call by level.
 * Error(tag, Exception) and the single-string Write do nothing, and levels missing from the switch
 * are dropped.
 */
using System;

namespace Events.Android.Services
{
	internal class DroidLog : Events.Services.Logger
	{
		public DroidLog()
		{
		}

		public override void Error(string tag, Exception ex)
		{
		}

		public override void Write(Events.Services.LogLevel lvl, string tag, string message)
		{
			switch (lvl)
			{
				case Events.Services.LogLevel.Fatal:
					global::Android.Util.Log.Error(tag, message);
					break;
				case Events.Services.LogLevel.Warning:
					global::Android.Util.Log.Warn(tag, message);
					break;
				case Events.Services.LogLevel.Info:
					global::Android.Util.Log.Info(tag, message);
					break;
				// Debug maps to Verbose and Silly maps to Debug, so in logcat Silly messages rank
				// above Debug ones.
				case Events.Services.LogLevel.Debug:
					global::Android.Util.Log.Verbose(tag, message);
					break;
				case Events.Services.LogLevel.Silly:
					global::Android.Util.Log.Debug(tag, message);
					break;
			}
		}

		protected override void Write(string logMessage)
		{ }
	}
}
