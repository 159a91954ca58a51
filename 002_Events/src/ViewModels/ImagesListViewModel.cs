/*
 * Backs the afterparty image list: the first read of Items loads all afterparty entities and wraps
 * each one as an ImageViewModel. Later reads reuse that collection.
 */
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL;
using Events.DAL.Accessors.Interface;
using Events.DataBindings;
using Events.Domain;
using Strings = Events.Strings;

namespace Events.ViewModels
{
    public class ImagesListViewModel : BaseViewModel
    {
        private IObservableCollection<ImageViewModel> _items;

        #region Constructor

        public ImagesListViewModel()
        {
        }


        #endregion

        #region Bindable properties
        public IObservableCollection<ImageViewModel> Items
        {
            get
            {
                // The ?? loads only once: entities are sorted by Order and wrapped through
                // CreateForEntity. An empty result still gives a non-null collection, so nothing
                // is reloaded.
                _items = _items ??
                        (_items =
                         new SimpleObservableCollection<ImageViewModel>(
                             Mvx.Resolve<IAfterpartyAccessor>().All().OrderBy(x => x.Order)
                                .Select(ImageViewModel.CreateForEntity).ToList()));
				// Logs the item count on every read, not only on the first load.
				Events.Services.Log.Debug("AfterParty", "items = {0}", _items.Count);
                return _items;
            }
        }

        public override string Title
        {
            get
            {
                return Strings.Title_afterparty;
            }
        }

        #endregion
    }
}
