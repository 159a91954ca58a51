// Stand-in of MvvmCross's view model loader: constructs the view model through IoC, calls its Init methods by parameter name, then ReloadState and Start.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            var parameters = new MvxBundle(request.ParameterValues);
            CallInitMethods(viewModel, parameters);
            if (savedState != null)
                viewModel.ReloadState(savedState);
            viewModel.Start();
            return viewModel;
        }

        private static void CallInitMethods(IMvxViewModel viewModel, IMvxBundle parameters)
        {
            var methods = viewModel.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => m.Name == "Init" && !m.IsAbstract);
            foreach (var method in methods)
            {
                var parameterInfos = method.GetParameters();
                if (parameterInfos.Length == 1 && parameterInfos[0].ParameterType == typeof(IMvxBundle))
                {
                    method.Invoke(viewModel, new object[] { parameters });
                    continue;
                }
                // MvvmCross fills a lone class-typed parameter from keys matching its properties;
                // this stub matches every parameter to a key by name.
                var arguments = parameterInfos.Select(p => ArgumentFor(p, parameters)).ToArray();
                method.Invoke(viewModel, arguments);
            }
        }

        private static object ArgumentFor(ParameterInfo parameter, IMvxBundle parameters)
        {
            var key = parameters.Data.Keys.FirstOrDefault(k => k == parameter.Name)
                ?? parameters.Data.Keys.FirstOrDefault(k => string.Equals(k, parameter.Name, StringComparison.OrdinalIgnoreCase));
            var type = parameter.ParameterType;
            if (key == null || parameters.Data[key] == null)
            {
                if (parameter.HasDefaultValue)
                    return parameter.DefaultValue;
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            var text = parameters.Data[key];
            var targetType = Nullable.GetUnderlyingType(type) ?? type;
            if (targetType == typeof(string))
                return text;
            if (targetType.IsEnum)
                return Enum.Parse(targetType, text, true);
            if (targetType == typeof(Guid))
                return Guid.Parse(text);
            return Convert.ChangeType(text, targetType, CultureInfo.InvariantCulture);
        }
    }
}
