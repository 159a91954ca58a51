/*
 * Schedule item that shows only a track colour, with no two-phase rendering: Render returns null
 * and Update does nothing. Prerender reads the node model's colour and paints the colour box,
 * found lazily by id, with it. ScheduleViewNew skips these views when choosing children to
 * recycle.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.ViewModels;
using Events.Domain;
using Events.Services;
using View = Android.Views.View;
namespace Events.Android.Views
{
    using Events.Android.Controls;

    public sealed class TrackTitleView : ScheduledEventView
    {
        private View _colorBox;

        public TrackTitleView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TrackTitleView(Context context) : base(context)
        {
        }

        public TrackTitleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TrackTitleView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public override IRender Render(MvxViewModel model)
        {
            return null;
        }

        public override void Update(IRender render)
        {
        }

        /// <summary>
        /// The box is found by id on first access and cached afterwards.
        /// </summary>
        private View ColorBox
        {
            get
            {
                return _colorBox ?? (_colorBox = FindViewById<View>(Resource.Id.colorBox));
            }
        }

        /// <summary>
        /// NativeColorObject must hold an Android Color for this cast to succeed.
        /// </summary>
        public override void Prerender(Node node)
        {
            base.Prerender(node);
            ColorBox.SetBackgroundColor((global::Android.Graphics.Color)node.Model.NativeColorObject);
        }

        public void Setup(NewTrackViewModel model)
        {
        }
    }
}
