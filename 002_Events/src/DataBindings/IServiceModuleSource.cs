/*
 * A source for entity type T with start and stop calls.
 */
using Events.Domain.Entities;

namespace Events.DataBindings
{
    public interface IServiceModuleSource <T> where T : Entity
	{
		void Start();

		void Stop();
	}

}
