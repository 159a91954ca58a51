/*
 * Wraps one tweet for display, exposing its id, author name, author image, text and a time label,
 * plus a command that opens the author's page. Every property reads through to the wrapped tweet
 * on each access. The time label depends on the current local date: tweets from today show hour
 * and minutes, tweets from yesterday show a fixed word, and older tweets show day and month name,
 * formatted with the culture resolved from the container.
 */
using System;
using System.Windows.Input;
using Cirrious.CrossCore;
using Events.Utils;
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using Events.ViewModels;
using Events.Components.Twitter.ViewModel;


namespace Events.Components.Twitter.ViewModel
{

    public class TweetViewModel : BaseViewModel
    {
        private ITweet _tweet;

        public TweetViewModel(ITweet model)
        {
            _tweet = model;
        }

        #region public attributes

        public string Id
        {
            get { return _tweet.Id; }
        }

        public string Name
        {
            get { return _tweet.UserInfo.Name; }
        }

        public string ImageUri
        {
            get { return _tweet.UserInfo.ImageUrl.AbsoluteUri; }
        }

        public string TimeString
        {
            get { return ToLocalizedTimeString(_tweet.Timestamp); }
        }

        public string Text
        {
            get { return _tweet.Text; }
        }

        #endregion

        public override string Title
        {
            get { return string.Empty; }
        }

        #region public commands

        public ICommand ShowTweetPage
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Only the screen name is used, so the command opens the author's profile page
                    // rather than the tweet.
                    string uri = "https://twitter.com/" + _tweet.UserInfo.ScreenName;
                    ShowPage(uri);
                });
            }
        }

        #endregion

        #region private helpers

        private string ToLocalizedTimeString(DateTime time)
        {
            DateTime today = DateTime.Now;
            // Timestamp comes from ParseExact with an offset, which yields local time, so
            // comparing it with DateTime.Now uses the same clock.
            bool isSameDay = time.Date == today.Date;
            // Yesterday is checked only when the date is not today. For example, if today is 5
            // March, a tweet at 9:05 on 5 March shows "9:05", one from 4 March shows the fixed
            // word, and one from 3 March shows day 3 with the month name.
            bool isYesterday = isSameDay ? false : time.Date == today.Date.AddDays(-1);
            var localizedTimeString = string.Empty;
            if (isSameDay) {
                localizedTimeString = "H:mm";
            } else if (isYesterday) {
                // None of these characters is a format specifier, so ToString prints the word
                // unchanged.
                localizedTimeString = "вчера";
            } else {
                localizedTimeString = "d MMMM";
            }
            return time.ToString(localizedTimeString,Mvx.Resolve<IApplicationCulture>());
        }
        #endregion
    }
}
