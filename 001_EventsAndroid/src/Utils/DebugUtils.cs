/*
 * IDebuggable objects write debug text into an IDebugBuffer as string entries.
 */
namespace Events.Android.Utils
{
    public interface IDebugBuffer
    {
        void AddDebugEntry(string entry);
    }

    public interface IDebuggable
    {
        void PrintDebugInfo(IDebugBuffer builder);
    }
}
