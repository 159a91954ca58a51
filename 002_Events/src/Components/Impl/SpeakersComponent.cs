/*
 * Menu component for the speaker list, opening SpeakerListViewModel with no bundle, the speakers
 * icon and a localized title. It implements its interface members publicly, needs no
 * initialization and always reports itself valid.
 */
using System;
using Events.ViewModels;
using Cirrious.MvvmCross.ViewModels;

namespace Events.Components.Impl
{
    [ComponentAttribute("Speakers")]
    internal class SpeakersComponent : IUIComponent
    {
        public SpeakersComponent()
        {
        }

        #region IUIComponent implementation

        public Type ViewModelType
        {
            get { return typeof(SpeakerListViewModel); }
        }

        public MvxBundle Bundle
        {
            get
            {
                return null;
            }
        }

        public string Name
        {
            get { return Strings.MenuItem_Speakers; }
        }

        public string ImageResourceName
        {
            get { return "ic_menu_icon_speakers"; }
        }

        public void InitComponent()
        {
        }

        #endregion

        public bool IsValid()
        {
            return true;
        }

        public string SegmentImageName
        {
            // An empty string signals that there is no segment image.
            get { return String.Empty; }
        }
    }
}
