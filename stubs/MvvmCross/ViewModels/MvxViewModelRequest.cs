// Stand-in of MvvmCross's navigation request: which view model to show, its parameters, presentation values and who asked.
using System;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.ViewModels
{
    public enum MvxRequestedByType
    {
        Unknown,
        Bookmark,
        UserAction,
        DeviceAction,
        Other,
    }

    public class MvxRequestedBy
    {
        public MvxRequestedBy()
            : this(MvxRequestedByType.Unknown)
        {
        }

        public MvxRequestedBy(MvxRequestedByType requestedByType, string additionalInfo = null)
        {
            Type = requestedByType;
            AdditionalInfo = additionalInfo;
        }

        public MvxRequestedByType Type { get; set; }
        public string AdditionalInfo { get; set; }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest()
        {
        }

        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle == null ? new Dictionary<string, string>() : parameterBundle.Data;
            PresentationValues = presentationBundle == null ? null : presentationBundle.Data;
            RequestedBy = requestedBy;
        }

        public Type ViewModelType { get; set; }
        public IDictionary<string, string> ParameterValues { get; set; }
        public IDictionary<string, string> PresentationValues { get; set; }
        public MvxRequestedBy RequestedBy { get; set; }
    }

    public class MvxViewModelRequest<TViewModel> : MvxViewModelRequest where TViewModel : IMvxViewModel
    {
        public MvxViewModelRequest(IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
            : base(typeof(TViewModel), parameterBundle, presentationBundle, requestedBy)
        {
        }
    }
}
