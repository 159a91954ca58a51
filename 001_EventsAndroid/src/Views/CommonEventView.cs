/*
 * Regular event cell of the schedule. It keeps the base bindings and adds the time text on a
 * vertical label. In Prerender it paints its background and image from the node's model.
 */
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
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
    public sealed class CommonEventView : ScheduledEventView
    {
        public CommonEventView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public CommonEventView(Context context)
			: base(context)
		{
		}

        public CommonEventView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

        public CommonEventView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

        public override IRender Render(MvxViewModel model)
        {
            return null;
        }

        public override void Update (IRender render)
        {      
        }

        private VerticalTextView _verticalTextView;

        /// <summary>
        /// Looked up once in the inflated layout and then cached.
        /// </summary>
        private VerticalTextView ReportTimeView
        {
            get { return _verticalTextView ?? (_verticalTextView = FindViewById<VerticalTextView>(Resource.Id.txt_verticalTitle)); }
        }

        /// <summary>
        /// The base bindings (title, click, long click and padding) come first, then the time. The
        /// base class runs this once, on the first non-null model.
        /// </summary>
        protected override void CreateBindings()
        {
            base.CreateBindings();

            var bindingSet = this.CreateBindingSet<CommonEventView, ScheduledViewModel>();
            bindingSet.Bind(ReportTimeView).For(v => v.Text).To(vm=>vm.Time);

            bindingSet.Apply();
        }

        /// <summary>
        /// base.Prerender must run first: it assigns Node, which sets the binding data context, and
        /// it fills NativeColorObject when that is missing, which the background cast below relies
        /// on. A null Image name shows the empty resource, so a reused view does not keep its
        /// previous image.
        /// </summary>
        public override void Prerender (Node node)
        {
            base.Prerender(node);

            FindViewById(Resource.Id.bg).SetBackgroundColor((Color)node.Model.NativeColorObject);

            ImageView.ImageResource = (node.Model.Image == null) ? AndroidResourceResolvingService.EmptyResource :
                Mvx.Resolve<IResourceResolvingService>().ResolveName(node.Model.Image);
            Invalidate();
        }
    }
}
