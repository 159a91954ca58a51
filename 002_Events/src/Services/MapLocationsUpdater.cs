/*
 * Updates MapPointEntity data through the shared generic updater. It supplies only the server path
 * template and an interface entry point that awaits the base UpdateAsync, and the container
 * creates a new instance for each request.
 */
using System;
using Events.DAL.Accessors.Interface;
using Events.DAL.Merger;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.IOC;
using System.Threading.Tasks;
using Cirrious.CrossCore;

namespace Events.Services
{
	[Implementation(Scope = Scope.Prototype)]
	sealed class MapLocationsUpdater : AbstractGenericUpdater<MapPointEntity>, IMapLocationsUpdater
	{
		public MapLocationsUpdater(ILocaleProvider localeProvider, IConferenceManager conferenceManager, IRepositoryFactory repositoryFactory, IMergerFactory mergerFactory)
			: base(localeProvider, conferenceManager, repositoryFactory, mergerFactory)
		{
		}

		protected override string FillServerPathTemplate
		{
			// Only the trailing Places.json file name is fixed here; the two placeholders are
			// filled in elsewhere in the updater.
			get { return "{0}/{1}/Places.json"; }
		}

		async Task IMapLocationsUpdater.StartUpdateAsync()
		{
			// ConfigureAwait(false) lets the rest of the method run without returning to the
			// caller's context.
			await UpdateAsync().ConfigureAwait(false);
		}
	}
}
