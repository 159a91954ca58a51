/*
 * Times a block of code from construction to disposal and logs the elapsed milliseconds. Callers
 * wrap the block in a using statement on the value from Profile.
 */
using System;
using Events.Services;

namespace Events.Utils.Diagnostics
{
	public class CodeBlockProfiler : IDisposable
	{
		readonly string _name;
		readonly long _start;

		CodeBlockProfiler(string name)
		{
			_name = name;
			_start = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
		}

		public static IDisposable Profile(string blockName)
		{
			return new CodeBlockProfiler(blockName);
		}

		/// <summary>
		/// Explicit implementation, so timing ends only through the IDisposable that Profile
		/// returns.
		/// </summary>
		void IDisposable.Dispose()
		{
			var end = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
			var elapsed = end - _start;
			Log.Debug("::DIAGNOSTICS::", "Block {0} completed in {1} ms", _name, elapsed);
		}
	}
}
