/*
 * Filler cell in the schedule grid, showing only a title and an optional image over a transparent
 * overlay. The base class's pressed and long-click handling also keeps fillers transparent instead
 * of tinting them.
 */
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.ViewModels;
using Events.Android.Controls;
using Events.Android.Controls.ValueConverters;
using Events.Android.Services;
using Events.Data.Domain;
using Events.Domain;

namespace Events.Android.Views
{
    public sealed class FillerView : ScheduledEventView
    {
        public FillerView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public FillerView(Context context)
			: base(context)
		{
		}

		public FillerView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		public FillerView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

        public override IRender Render (MvxViewModel model)
        {
			return null;
        }

        public override void Update (IRender render)
        {            
        }

        /// <summary>
        /// The overlay is made transparent so fillers show no event colour. When Image is null the
        /// image resource is left unchanged, so a reused view keeps whatever it showed last.
        /// </summary>
        public override void Prerender (Node node)
        {
            base.Prerender(node);

            ImageView.FrontColor = Color.Transparent;

            if (node.Model.Image != null)
            {
                ImageView.ImageResource = Mvx.Resolve<IResourceResolvingService>().ResolveName(node.Model.Image);
            }
        }

        /// <summary>
        /// Does not call the base, so fillers get only the title binding, without the click, long
        /// click and padding bindings of ScheduledEventView.
        /// </summary>
        protected override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<ScheduledEventView, ScheduledViewModel>();
            bindingSet.Bind(TitleView).For(ed => ed.Text).To(vm => vm.Title);

            bindingSet.Apply();
        }
    }
}
