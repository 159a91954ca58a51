/*
 * View model for the map screen. It takes its point source through the constructor and shows the
 * map title.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL.Accessors.Interface;
using Events.DataBindings;
using Events.Domain.Entities;

namespace Events.ViewModels
{
    public class MapViewModel : BaseViewModel
    {
        private readonly IMapPointAccessor _pointsAccessor;

		public MapViewModel(IMapPointAccessor pointsAccessor)
        {
            _pointsAccessor = pointsAccessor;
        }


        public List<MapPointEntity> MapPoints
        {
            get
            {
                // Each read of MapPoints calls the accessor again instead of caching the list, so
                // bindings that read it repeatedly query each time.
                return _pointsAccessor.GetAll();
            }
        }

        public override string Title
        {
            get
            {
                return Strings.Title_map;
            }
        }
    }
}
