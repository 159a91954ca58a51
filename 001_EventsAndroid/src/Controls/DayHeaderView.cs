/*
 * Schedule row that acts as a day header. Render returns null and Update does nothing, so the only
 * content is the title, set through DayHeaderTitle. SetTitle finds the child text view by id on
 * the first real title and reuses it afterwards; UpdateTitlePosition moves that same child
 * horizontally.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Cirrious.MvvmCross.ViewModels;
using Events.Android.Views;

namespace Events.Android.Controls
{
    public sealed class DayHeaderView : ScheduledEventView
    {
        #region Constant Fields

        private const string LTAG = "DayHeaderView";

        #endregion

        #region Fields

        private string _dayHeaderTitle;

        private TypefacedTextView _dayHeaderView;

        #endregion

        #region Constructors and Destructors

        public DayHeaderView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            this.Init();
        }

        public DayHeaderView(Context context) : base(context)
        {
            this.Init();
        }

        public DayHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.Init();
        }

        public DayHeaderView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.Init();
        }

        #endregion

        /// <summary>
        /// No render data is produced for a header; Update likewise ignores whatever it is given.
        /// </summary>
        public override IRender Render(MvxViewModel model)
        {
            return null;
        }

        public override void Update(IRender render)
        {

        }

        #region Methods

        private void Init()
        {
        }

        /// <summary>
        /// The cached child is disposed and cleared before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_dayHeaderView != null)
                {
                    _dayHeaderView.Dispose();
                    _dayHeaderView = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        public string DayHeaderTitle
        {
            get
            {
                return this._dayHeaderTitle;
            }
            set
            {
                this.SetTitle(value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null, blank or unchanged titles are ignored, so the child lookup happens only on the
        /// first non-blank title.
        /// </summary>
        private void SetTitle(string title)
        {
            if (!string.IsNullOrWhiteSpace(title) && title != this._dayHeaderTitle)
            {
                this._dayHeaderTitle = title;
                if (_dayHeaderView == null)
                {
                    _dayHeaderView = FindViewById<TypefacedTextView>(Resource.Id.dayHeaderTitle);
                }
                _dayHeaderView.Text = title;
            }
        }

        /// <summary>
        /// _dayHeaderView is assigned only inside SetTitle, so this needs a non-blank title to have
        /// been set first.
        /// </summary>
        public void UpdateTitlePosition(float x)
        {
            _dayHeaderView.SetX(x);
        }

        #endregion
    }
}
