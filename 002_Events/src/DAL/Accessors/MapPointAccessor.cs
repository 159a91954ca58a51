/*
 * Reads map points, opening a separate repository scope for each call through the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Events.DAL.Accessors.Interface;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.IOC;

namespace Events.DAL.Accessors
{
    [Implementation(Scope = Scope.Prototype)]
	sealed class MapPointAccessor : GenericAbstractAccessor<MapPointEntity>,IMapPointAccessor
	{
		public MapPointAccessor (IRepositoryFactory repositoryFactory) : base (repositoryFactory)
		{
		}
		#region IMapPointAccessor implementation
		List<MapPointEntity> IMapPointAccessor.GetAll ()
		{
		    // ToList runs the query inside the scope, so the returned list is still usable after
		    // the repository is disposed.
		    return InvokeInSessionScope (rep => rep.All.ToList());
		}

	    void IMapPointAccessor.Initialize()
	    {
            // The result is discarded; the call only runs ToListWithCheckExists inside a
            // repository scope.
            InvokeInSessionScope(rep => rep.All.ToListWithCheckExists());
	    }

		#endregion
	}
}
