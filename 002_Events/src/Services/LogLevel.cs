/*
 * Log levels by number: Verbose 1, Debug 2, Info 3, Warning 4, Error 5. Fatal and Silly are
 * aliases.
 */
namespace Events.Services
{
	public enum LogLevel
	{
		Error = 5,
		Warning = 4,
		Info = 3,
		Verbose = 1,
        Debug = 2,
		Fatal = Error,
		Silly = Verbose
	}
}
