/*
 * Menu component for chat, opening ChatViewModel without a bundle. Unlike the other components,
 * its validity depends on data: RoomName maps to a "room" XML element and must be non-empty.
 */
using System;
using System.Xml.Serialization;
using Events.ViewModels;
using Cirrious.MvvmCross.ViewModels;

namespace Events.Components.Impl
{
    [ComponentAttribute("Chat")]
    internal sealed class ChatComponent : IUIComponent
    {
        public ChatComponent()
        {
        }

        #region IUIComponent implementation

        Type IUIComponent.ViewModelType
        {
            get
            {
                return typeof(ChatViewModel);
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
                return "ic_menu_icon_chat";
            }
        }

        #endregion

        #region IComponent implementation

        string IComponent.Name
        {
            get
            {
                return Strings.MenuItem_chat;
            }
        }

        #endregion

        /// <summary>
        /// Filled from a "room" element when the component is read with XmlSerializer; it stays
        /// null when that element is absent.
        /// </summary>
        [XmlElement("room")]
        public string RoomName { get; set; }

        void IComponent.InitComponent()
        {
        }

        public bool IsValid()
        {
            // Returns false for both a null and an empty room name, for example a missing room
            // element or an empty one.
            return !string.IsNullOrEmpty(RoomName);
        }

        public string SegmentImageName
        {
            get { return String.Empty; }
        }
    }
}
