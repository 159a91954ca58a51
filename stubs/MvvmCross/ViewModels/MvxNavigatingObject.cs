// Stand-in of MvvmCross's MvxNavigatingObject: ShowViewModel builds an MvxViewModelRequest and hands it to the view dispatcher (or presenter).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
            where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), parameterValuesObject, presentationBundle, requestedBy);
        }

        protected bool ShowViewModel<TViewModel>(IMvxBundle parameterBundle = null, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
            where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), parameterBundle, presentationBundle, requestedBy);
        }

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
        {
            return ShowViewModel(viewModelType, new MvxBundle(ToPropertyDictionary(parameterValuesObject)), presentationBundle, requestedBy);
        }

        protected bool ShowViewModel(Type viewModelType, IMvxBundle parameterBundle = null, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
        {
            var request = new MvxViewModelRequest(viewModelType, parameterBundle, presentationBundle, requestedBy);
            return Dispatch(dispatcher => dispatcher.ShowViewModel(request), presenter => presenter.Show(request));
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            return ChangePresentation(new MvxClosePresentationHint(viewModel));
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            return Dispatch(dispatcher => dispatcher.ChangePresentation(hint), presenter => presenter.ChangePresentation(hint));
        }

        /// <summary>
        /// Unlike MvvmCross, which goes only through the view dispatcher and returns false without
        /// one, this falls back to a registered IMvxViewPresenter, calls it on the current thread
        /// and returns true whatever it does.
        /// </summary>
        private static bool Dispatch(Func<IMvxViewDispatcher, bool> toDispatcher, Action<IMvxViewPresenter> toPresenter)
        {
            var provider = MvxSingleton<IMvxIoCProvider>.Instance;
            object target;
            if (provider != null && provider.TryResolve(typeof(IMvxViewDispatcher), out target))
                return toDispatcher((IMvxViewDispatcher)target);
            if (provider != null && provider.TryResolve(typeof(IMvxViewPresenter), out target))
            {
                toPresenter((IMvxViewPresenter)target);
                return true;
            }
            return false;
        }

        private static IDictionary<string, string> ToPropertyDictionary(object parameterValuesObject)
        {
            var dictionary = new Dictionary<string, string>();
            if (parameterValuesObject == null)
                return dictionary;
            foreach (var property in parameterValuesObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;
                dictionary[property.Name] = Convert.ToString(property.GetValue(parameterValuesObject), CultureInfo.InvariantCulture);
            }
            return dictionary;
        }
    }
}
