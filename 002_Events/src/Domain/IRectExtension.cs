/*
 * Builds a NodeRect from an IScheduledEvent model.
 */
using Events.DataBindings;

namespace Events.Domain
{
	public interface IRectExtension
    {
        NodeRect FromModel(IScheduledEvent measurable);
    }
}
