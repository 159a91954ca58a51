/*
 * A script with a single parameterless Start entry point.
 */
namespace Events.Services
{
    public interface ITransactionScript
    {
        void Start();
    }
}
