using System;
using System.Xml.Serialization;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;
using Strings = Events.Strings;

namespace Events.Components.Impl
{
    /// <summary>
    /// This component represents AfterParty component
    /// </summary>
    [Component("Afterparty")]
    internal class AfterpartyComponent : IUIComponent
    {
        #region Auto-generated XML deserializable fields

        private string _displayName;

        #endregion

        #region Public properties

        /// <summary>
        /// Is current component valid?
        /// </summary>
        /// <returns>Is component valid</returns>
        public bool IsValid()
        {
            // There are no settings to check, so this component always reports itself as valid.
            return true;
        }


        /// <summary>
        /// Gets viewmodel type for current component
        /// </summary>
        public Type ViewModelType
        {
            // Selecting this component opens the afterparty image list.
            get { return typeof(ImagesListViewModel); }
        }

        /// <summary>
        /// Accessor for viewmodel constructor
        /// </summary>
        public MvxBundle Bundle
        {
            // The image list view model takes no start parameters, so no bundle is passed.
            get { return null; }
        }

        /// <summary>
        /// Gets localized component name from translations (fallbacks to DisplayName if component is not known to app made by user)
        /// </summary>
        public string Name
        {
            // A display name read from the conference XML wins; without one the localized
            // afterparty menu title is used.
            get { return DisplayName ?? Strings.MenuItem_afterparty; }
        }

        /// <summary>
        /// Gets image resource name for current component without extension
        /// </summary>
        public string ImageResourceName
        {
            // Platform projects add the file extension to this name themselves.
            get { return "ic_menu_icon_beer"; }
        }

        /// <summary>
        /// Request component to initialize for table usage
        /// </summary>
        public void InitComponent()
        {
        }

        /// <summary>
        /// Gets display title for current component
        /// </summary>
        [XmlElement("displayName")]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Gets image resource name for segment item without extension
        /// </summary>
        public string SegmentImageName
        {
            // No segment image exists for this component.
            get { return "none"; }
        }
        #endregion
    }
}
