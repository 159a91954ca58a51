/*
 * A bound spinner whose dropdown background is tinted with the current conference's color. It
 * reports each selection through SelectedItemChanged before the base class handles it, and it
 * exposes its items source through IItemsContainer.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Controls.Navigation;

namespace Events.Android.Controls
{
    public class ColoredSpinner : MvxSpinner, IItemsContainer
    {
        #region Nested Types

        public sealed class SelectedItemChangedEventArgs : EventArgs
        {
            public SelectedItemChangedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }

        #endregion

        private const string LTAG = "ColoredSpinner";

        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public ColoredSpinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }
        public ColoredSpinner(Context context) : base(context, null)
        {
            Initialize();
        }

        void Initialize()
        {
            // Tinting happens at construction. The conference manager must already be registered,
            // with a current conference whose color string Color.ParseColor accepts, or
            // construction throws.
            var menuDropDown = Context.Resources.GetDrawable(Resource.Drawable.menu_dropdown);
            var color = Color.ParseColor(Mvx.Resolve<IConferenceManager>().CurrentConferece.ConferenceColor);
            // SrcIn keeps the drawable's shape and alpha but replaces its color with the
            // conference color.
            menuDropDown.SetColorFilter(color, PorterDuff.Mode.SrcIn);
            this.SetBackgroundDrawable(menuDropDown);
        }

        protected override void HandleSelected(int position)
        {
            Log.Debug(LTAG, string.Format("HandleSelected: {0}", position));
            // Subscribers see the new position before base.HandleSelected processes it.
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(this, new SelectedItemChangedEventArgs(position));
            }
            base.HandleSelected(position);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
        }

        System.Collections.IEnumerable IItemsContainer.ItemsSource
        {
            get { return base.ItemsSource; }
            set { base.ItemsSource = value; }
        }
    }
}
