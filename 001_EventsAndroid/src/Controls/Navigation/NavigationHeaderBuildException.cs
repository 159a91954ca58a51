/*
 * Exception that carries only a message, for failures while building a navigation header.
 */
using System;

namespace Events.Android.Controls.Navigation
{
	[Serializable]
	sealed class NavigationHeaderBuildException : Exception
	{
		public NavigationHeaderBuildException (string message) : base (message)
		{
		}
	}
}
