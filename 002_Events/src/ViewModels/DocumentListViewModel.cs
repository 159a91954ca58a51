/*
 * A list of document view models loaded from the document accessor, which forwards each item's
 * download failure to one DownloadDocumentFailed event raised on the main thread. Handlers are
 * attached as items are added and detached as they are removed, so removed items stop reporting.
 * SetGoneFromScreen pushes one flag to every current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;

namespace Events.ViewModels
{
    public sealed class DocumentListViewModel : BaseListViewModel<DocumentViewModel>
    {
        public event EventHandler DownloadDocumentFailed;

        public DocumentListViewModel() : base(LoadViewModels)
        {
        }

        protected override void OnDataAdded(IEnumerable<DocumentViewModel> data)
        {
            base.OnDataAdded(data);

            foreach (var element in data.Cast<DocumentViewModel>())
            {
                // Balanced by the unsubscribe in OnDataRemoved.
                element.DownloadFailed += OnDocumentDownloadFailed;
            }
        }

        protected override void OnDataRemoved(IEnumerable<DocumentViewModel> data)
        {
            base.OnDataRemoved(data);

            foreach (var element in data.Cast<DocumentViewModel>())
            {
                element.DownloadFailed -= OnDocumentDownloadFailed;
            }
        }

        private static IEnumerable<DocumentViewModel> LoadViewModels()
        {
            // Select is lazy, so each entity is wrapped only when the base class enumerates the
            // result.
            return Mvx.Resolve<IDocumentAccessor>().All()
                .Select(CreateDocumentViewModel);
        }

        private static DocumentViewModel CreateDocumentViewModel(DocumentEntity e)
        {
            return new DocumentViewModel(e);
        }

        private void OnDocumentDownloadFailed(object sender, EventArgs args)
        {
            var handler = DownloadDocumentFailed;

            if (handler != null)
            {
                // Raised on the main thread with the failing item as sender, so subscribers can
                // touch the UI.
                InvokeOnMainThread(() => handler(sender, args));
            }
        }

        #region ViewModel Implementation

        public override string Title
        {
            get
            {
                return Strings.Title_documents;
            }
        }

        #endregion

        /// <summary>
        /// Affects only items in the list now; items added later keep their own value.
        /// </summary>
        public void SetGoneFromScreen(bool value)
        {
            foreach (var vm in Items)
            {
                vm.GoneFromScreen = value;
            }
        }
    }
}
