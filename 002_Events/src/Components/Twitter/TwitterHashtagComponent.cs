/*
 * Configures a news component for one Twitter hashtag. The user and the tag are mapped from XML
 * elements, and the tag also serves as the menu name. At application start, it registers a
 * timeline service and a hashtag service built from those two values.
 */
using System;
using System.Xml.Serialization;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using Events.Components.Twitter.ViewModel;

namespace Events.Components.Twitter
{
    [Component("HashtagNews")]
    internal class TwitterHashtagComponent : IUIComponent
    {
        public Type ViewModelType
        {
            get { return typeof(TweetListViewModel); }
        }

        public void InitComponent()
        {
        }

        public MvxBundle Bundle
        {
            get { return null; }
        }

        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Mapped to a "user" XML element; OnStarted passes it to the timeline service.
        /// </summary>
        [XmlElement("user")]
        public string User { get; set; }
        [XmlElement("tag")]
        public string HashTag { get; set; }

        public string Name
        {
            get { return HashTag; }
        }

        public string ImageResourceName
        {
            get { return "menu_icon_news2x"; }
        }

        /// <summary>
        /// User and HashTag must already be set when this runs, because each service receives its
        /// value once, at construction. A Logger must also be resolvable by then.
        /// </summary>
        [OnApplicationStarted]
        public void OnStarted()
        {
            Mvx.RegisterSingleton<ITwitterTimelineService>(new TwitterTimelineService(Mvx.Resolve<Logger>(), User));
            Mvx.RegisterSingleton<ITwitterHashtagService>(new TwitterHashtagService(Mvx.Resolve<Logger>(), HashTag));
        }

        public string SegmentImageName
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
