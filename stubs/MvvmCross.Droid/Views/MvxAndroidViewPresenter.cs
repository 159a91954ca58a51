// Stand-in of MvvmCross's Android presenter, view lookup and view dispatcher: a request starts the activity whose view model type matches, carrying the request in its Intent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        protected Activity Activity
        {
            get { return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity; }
        }

        public virtual void Show(MvxViewModelRequest request)
        {
            var intent = Mvx.Resolve<MvxAndroidViewsContainer>().GetIntentFor(request);
            var activity = Activity;
            if (activity != null)
                activity.StartActivity(intent);
            else
                Application.Context.StartActivity(intent);
        }
    }

    // View lookup over the app's view assemblies: a view's typed ViewModel property names its view model, else FooView goes with FooViewModel.
    public class MvxAndroidViewsContainer : IMvxViewsContainer
    {
        public const string ExtrasKey = "MvxLaunchData";

        private static readonly Dictionary<string, MvxViewModelRequest> Requests = new Dictionary<string, MvxViewModelRequest>();
        private static int _nextRequestKey;

        private readonly Assembly[] _viewAssemblies;
        private Dictionary<Type, Type> _viewsByViewModel;

        public MvxAndroidViewsContainer(params Assembly[] viewAssemblies)
        {
            _viewAssemblies = viewAssemblies;
        }

        public Type GetViewType(Type viewModelType)
        {
            Type viewType;
            if (viewModelType != null && ViewsByViewModel.TryGetValue(viewModelType, out viewType))
                return viewType;
            throw new KeyNotFoundException("Could not find view for " + viewModelType);
        }

        public Type GetViewModelType(Type viewType)
        {
            return ViewsByViewModel.Where(p => p.Value == viewType).Select(p => p.Key).FirstOrDefault();
        }

        public Intent GetIntentFor(MvxViewModelRequest request)
        {
            var intent = new Intent(Application.Context, GetViewType(request.ViewModelType));
            string key;
            lock (Requests)
            {
                // The request stays in this static table in the process's memory and only its
                // numeric key goes into the Intent, so after the process is restarted the key
                // finds nothing, whereas MvvmCross serializes the request itself into the extra.
                key = (++_nextRequestKey).ToString();
                Requests[key] = request;
            }
            intent.PutExtra(ExtrasKey, key);
            intent.AddFlags(ActivityFlags.NewTask);
            return intent;
        }

        // The request the presenter put in the Intent, or a plain request for the activity's own view model.
        public static MvxViewModelRequest RequestFromIntent(Intent intent, Type viewType)
        {
            var key = intent == null ? null : intent.GetStringExtra(ExtrasKey);
            MvxViewModelRequest request;
            lock (Requests)
                if (key != null && Requests.TryGetValue(key, out request))
                    return request;
            var viewModelType = Mvx.Resolve<MvxAndroidViewsContainer>().GetViewModelType(viewType);
            if (viewModelType == null)
                return null;
            // Such a request carries no parameters or presentation values, so a view model
            // reopened this way starts without the ones its first request had.
            return new MvxViewModelRequest(viewModelType, null, null, new MvxRequestedBy());
        }

        private Dictionary<Type, Type> ViewsByViewModel
        {
            get
            {
                if (_viewsByViewModel != null)
                    return _viewsByViewModel;
                var map = new Dictionary<Type, Type>();
                var viewModelTypes = LoadableTypes(AppDomain.CurrentDomain.GetAssemblies())
                    .Where(t => !t.IsAbstract && t.IsClass && typeof(IMvxViewModel).IsAssignableFrom(t))
                    .ToList();
                foreach (var viewType in LoadableTypes(_viewAssemblies))
                {
                    if (viewType.IsAbstract || viewType.IsGenericTypeDefinition
                        || !(typeof(MvxActivity).IsAssignableFrom(viewType) || typeof(MvxFragment).IsAssignableFrom(viewType)))
                        continue;
                    var viewModelType = ViewModelPropertyType(viewType)
                        ?? viewModelTypes.FirstOrDefault(t => t.Name == viewType.Name + "Model");
                    if (viewModelType != null && !map.ContainsKey(viewModelType))
                        map[viewModelType] = viewType;
                }
                return _viewsByViewModel = map;
            }
        }

        private static Type ViewModelPropertyType(Type viewType)
        {
            for (var t = viewType; t != null; t = t.BaseType)
            {
                var property = t.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property == null)
                    continue;
                var type = property.PropertyType;
                return type.IsClass && !type.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(type) ? type : null;
            }
            return null;
        }

        private static IEnumerable<Type> LoadableTypes(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
            {
                var name = assembly.GetName().Name;
                if (assembly.IsDynamic || name.StartsWith("System") || name.StartsWith("Microsoft"))
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                    yield return type;
            }
        }
    }

    // Hands view model requests to the presenter on the UI thread.
    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool RequestMainThreadAction(Action action)
        {
            MvxBinding.OnUiThread(action);
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }
    }
}
