/*
 * Exposes the calculated Schedule as a read-only property.
 */
using Events.Domain.Entities;

namespace Events.Services
{
    public interface IScheduleCalculatorService
    {
        Schedule Schedule { get;}
    }
}
