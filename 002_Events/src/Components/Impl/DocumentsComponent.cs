/*
 * Menu component for the document list, opening DocumentListViewModel without a bundle. Its
 * initialization prepares storage: it resolves the MvvmCross file store and makes sure a
 * "Documents" folder exists at the store's native path before documents are handled.
 */
using Events.ViewModels;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System;
using Events.Services;

namespace Events.Components.Impl
{
    [ComponentAttribute("Documents")]
    internal sealed class DocumentsComponent : IUIComponent
    {
        /// <summary>
        /// Folder name relative to the file store; NativePath turns it into the platform path.
        /// </summary>
        public const string DocumentsFolderName = "Documents";
        
        public DocumentsComponent()
        {
        }

        #region IUIComponent implementation

        Type IUIComponent.ViewModelType
        {
            get
            {
                return typeof(DocumentListViewModel);
            }
        }

        MvxBundle IUIComponent.Bundle
        {
            get
            {
                return null;
            }
        }

        string IUIComponent.ImageResourceName
        {
            get
            {
                return "ic_menu_icon_documents";
            }
        }

        #endregion

        #region IComponent implementation

        string IComponent.Name
        {
            get
            {
                return Strings.MenuItem_documents;
            }
        }

        void IComponent.InitComponent()
        {
            IMvxFileStore fileStore = Mvx.Resolve<IMvxFileStore>();
            // The folder is created if missing and left as is if present; resolving IMvxFileStore
            // relies on the File plugin, which App loads in EnsurePluginsLoaded.
            fileStore.EnsureFolderExists(fileStore.NativePath(DocumentsFolderName));
        }

        #endregion

        public bool IsValid()
        {
            return true;
        }

        public string SegmentImageName
        {
            get { return String.Empty; }
        }
    }
}
