// Stand-in of MvvmCross's Android binding context: BindingInflate inflates a layout through the device's inflater, then binds each new view's MvxBind attribute.
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxLayoutInflater
    {
        LayoutInflater LayoutInflater { get; }
    }

    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflater LayoutInflater { get; set; }
        View BindingInflate(int resourceId, ViewGroup viewGroup);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        public MvxAndroidBindingContext(Context droidContext, IMvxLayoutInflater layoutInflater, object source = null)
            : base(source)
        {
            DroidContext = droidContext;
            LayoutInflater = layoutInflater;
        }

        public Context DroidContext { get; set; }

        public IMvxLayoutInflater LayoutInflater { get; set; }

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            using (new MvxBindingContextStackRegistration<IMvxAndroidBindingContext>(this))
            {
                var context = DroidContext ?? (Context)MvxAndroidLifetimeMonitor.Instance.Activity ?? Application.Context;
                var inflater = (LayoutInflater != null && LayoutInflater.LayoutInflater != null
                    ? LayoutInflater.LayoutInflater
                    : global::Android.Views.LayoutInflater.From(context)).CloneInContext(context);
                inflater.Factory = MvxLayoutFactory.Instance;
                var before = viewGroup == null ? 0 : viewGroup.ChildCount;
                var view = inflater.Inflate(resourceId, viewGroup);
                if (viewGroup == null)
                    BindTree(view);
                else
                    for (var i = before; i < viewGroup.ChildCount; i++)
                        BindTree(viewGroup.GetChildAt(i));
                return view;
            }
        }

        private void BindTree(View view)
        {
            if (view == null)
                return;
            var bindText = MvxAttributeHelpers.ReadAttribute(view.Attributes, "MvxBind");
            if (!string.IsNullOrEmpty(bindText))
                foreach (var description in MvxBindingDescription.Parse(bindText))
                    RegisterBinding(view, new MvxBinding(view, description));
            var group = view as ViewGroup;
            if (group == null || view is MvxListItemView)
                return;
            for (var i = 0; i < group.ChildCount; i++)
                BindTree(group.GetChildAt(i));
        }
    }

    // Layouts name MvvmCross's own controls with the "Mvx." prefix, e.g. <Mvx.MvxListView>.
    public class MvxLayoutFactory : Java.Lang.Object, global::Android.Views.LayoutInflater.IFactory
    {
        public static readonly MvxLayoutFactory Instance = new MvxLayoutFactory();

        public View OnCreateView(string name, Context context, global::Android.Util.IAttributeSet attrs)
        {
            // Only names that start with "Mvx." are handled in this stub, and they are looked up
            // only in the assembly holding MvxListView, so a view class from any other assembly
            // returns null and is left to Android's own inflater. MvvmCross resolves view names
            // through its view type resolvers, which also use the namespace abbreviations and view
            // assemblies its setup lists.
            if (!name.StartsWith("Mvx."))
                return null;
            var type = typeof(MvxListView).Assembly.GetType("Cirrious.MvvmCross.Binding.Droid.Views." + name.Substring(4));
            return type == null ? null : (View)Activator.CreateInstance(type, context, attrs);
        }
    }

    public static class MvxAndroidBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);
        }
    }
}
