/*
 * Converts a DateTime given in UTC through the provider's time zone.
 */
using System;

namespace Events.PlatformBridge
{
	public interface ITimeZoneProvider
	{
        DateTime ConvertTimeFromUtc (DateTime dateTime);
	}
}
