/*
 * An update that can validate itself and apply its changes within a unit of work.
 */
using Events.DAL.Repository;

namespace Events.Services
{
    public interface IUpdate
    {
        void Apply(IUnitOfWork session);

        bool Validate ();
    }
}
