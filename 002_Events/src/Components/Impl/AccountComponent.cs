/*
 * Menu component for the account screen: it opens AuthViewModel with no navigation bundle, shows
 * the account icon and localized title, needs no initialization and always reports itself valid.
 */
using Events.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using System;
using Events.Services;

namespace Events.Components.Impl
{
    [ComponentAttribute("Account")]
    internal class AccountComponent : IUIComponent
    {
        public AccountComponent()
        {
        }

        #region IUIComponent implementation

        /// <summary>
        /// Explicit interface members can only be reached through IUIComponent or IComponent
        /// references, unlike the public IsValid and SegmentImageName.
        /// </summary>
        Type IUIComponent.ViewModelType
        {
            get
            {
                return typeof(AuthViewModel);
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
                return "menu_icon_account";
            }
        }

        #endregion

        #region IComponent implementation

        string IComponent.Name
        {
            get
            {
                return Strings.MenuItem_account;
            }
        }

        void IComponent.InitComponent()
        {
        }

        #endregion

        public bool IsValid()
        {
            return true;
        }

        public string SegmentImageName
        {
            // An empty string rather than null signals that there is no segment image.
            get { return String.Empty; }
        }
    }
}
