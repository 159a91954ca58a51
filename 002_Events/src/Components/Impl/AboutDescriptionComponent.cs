/*
 * Describes the about screen as a UI component registered under "AboutDescription". It opens
 * AboutDescriptionViewModel with no bundle and supplies the about menu label and icon. It needs no
 * setup and always reports itself valid.
 */
#region

using System;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

#endregion

namespace Events.Components.Impl
{
    [Component("AboutDescription")]
    class AboutDescriptionComponent : IUIComponent
    {
        public Type ViewModelType
        {
            get { return typeof (AboutDescriptionViewModel); }
        }

        public MvxBundle Bundle
        {
            get { return null; }
        }

        public string Name
        {
            get { return Strings.MenuItem_about; }
        }

        public string ImageResourceName
        {
            get { return "ic_menu_icon_about"; }
        }

        public void InitComponent()
        {
        }

        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// An empty segment image name is returned rather than null.
        /// </summary>
        public string SegmentImageName { get { return string.Empty; } }
    }
}
