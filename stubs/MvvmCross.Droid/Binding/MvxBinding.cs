// Stand-in of MvvmCross's binding engine: parses "Target Source, Converter=..." and joins a view member to a data context path by reflection, both ways where the view reports changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Attributes;

namespace Cirrious.MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }

    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public string SourcePath { get; set; }
        public IMvxValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object FallbackValue { get; set; }
        public MvxBindingMode Mode { get; set; }

        // "Text Title, Converter=Name, ConverterParameter='x', FallbackValue=y; Click ShowCommand"
        public static List<MvxBindingDescription> Parse(string text)
        {
            var result = new List<MvxBindingDescription>();
            foreach (var clause in SplitOutsideQuotes(text ?? string.Empty, ';'))
            {
                var parts = SplitOutsideQuotes(clause, ',');
                if (parts.Count == 0 || parts[0].Trim().Length == 0)
                    continue;
                var head = parts[0].Trim().Split(new[] { ' ', '\t', '\r', '\n' }, 2, StringSplitOptions.RemoveEmptyEntries);
                var description = new MvxBindingDescription { TargetName = head[0], SourcePath = head.Length > 1 ? head[1].Trim() : string.Empty };
                foreach (var part in parts.Skip(1))
                {
                    var index = part.IndexOf('=');
                    if (index < 0)
                        continue;
                    var key = part.Substring(0, index).Trim();
                    var value = Unquote(part.Substring(index + 1).Trim());
                    switch (key)
                    {
                        case "Converter":
                            description.Converter = MvxValueConverterLookup.Find(value);
                            break;
                        case "ConverterParameter":
                            description.ConverterParameter = value;
                            break;
                        case "FallbackValue":
                            description.FallbackValue = value;
                            break;
                        case "Mode":
                            description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true);
                            break;
                        case "Source":
                        case "Path":
                            description.SourcePath = value;
                            break;
                    }
                }
                result.Add(description);
            }
            return result;
        }

        private static string Unquote(string value)
        {
            if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                return value.Substring(1, value.Length - 2);
            return value;
        }

        private static List<string> SplitOutsideQuotes(string text, char separator)
        {
            var result = new List<string>();
            var start = 0;
            char quote = '\0';
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == separator)
                {
                    result.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            result.Add(text.Substring(start));
            return result.Where(s => s.Trim().Length > 0).ToList();
        }
    }

    // Value converters by name: the class name less "Mvx" at the head and "ValueConverter"/"Converter" at the tail.
    public static class MvxValueConverterLookup
    {
        private static readonly Dictionary<string, IMvxValueConverter> Converters = new Dictionary<string, IMvxValueConverter>();
        private static readonly HashSet<Assembly> Scanned = new HashSet<Assembly>();

        public static void Register(string name, IMvxValueConverter converter)
        {
            lock (Converters) Converters[name] = converter;
        }

        public static IMvxValueConverter Find(string name)
        {
            lock (Converters)
            {
                IMvxValueConverter converter;
                if (Converters.TryGetValue(name, out converter))
                    return converter;
                // This stub scans the loaded assemblies the first time a name is missed, skipping
                // System, Microsoft, netstandard and mscorlib. MvvmCross instead fills its
                // converter registry during setup, from the assemblies that setup names.
                ScanLoadedAssemblies();
                if (Converters.TryGetValue(name, out converter))
                    return converter;
            }
            // Warnings go to standard error in this stub, unlike MvvmCross, which reports through
            // its binding trace.
            Console.Error.WriteLine("MvxBind: value converter not found: " + name);
            return null;
        }

        private static void ScanLoadedAssemblies()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var assemblyName = assembly.GetName().Name;
                if (Scanned.Contains(assembly) || assembly.IsDynamic || assemblyName.StartsWith("System") || assemblyName.StartsWith("Microsoft") || assemblyName == "netstandard" || assemblyName == "mscorlib")
                    continue;
                Scanned.Add(assembly);
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxValueConverter).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    var name = type.Name;
                    if (name.StartsWith("Mvx")) name = name.Substring(3);
                    if (name.EndsWith("ValueConverter")) name = name.Substring(0, name.Length - "ValueConverter".Length);
                    else if (name.EndsWith("Converter")) name = name.Substring(0, name.Length - "Converter".Length);
                    if (!Converters.ContainsKey(name))
                        Converters[name] = (IMvxValueConverter)Activator.CreateInstance(type);
                }
            }
        }
    }

    // One binding: a view member (property, Set-method or event) fed from a property path on the data context.
    public class MvxBinding : IDisposable
    {
        private static readonly Dictionary<string, string[]> ChangeEvents = new Dictionary<string, string[]>
        {
            { "Text", new[] { "AfterTextChanged", "TextChanged" } },
            { "Checked", new[] { "CheckedChange" } },
            { "Rating", new[] { "RatingBarChange" } },
            { "Progress", new[] { "ProgressChanged" } },
        };

        private readonly object _target;
        private readonly MvxBindingDescription _description;
        private readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _sourceListeners = new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        private EventInfo _targetEvent;
        private Delegate _targetHandler;
        private object _dataContext;
        private object _sourceValue;
        private bool _updatingTarget;
        private bool _disposed;

        public MvxBinding(object target, MvxBindingDescription description)
        {
            _target = target;
            _description = description;
            SubscribeTarget();
        }

        public object Target { get { return _target; } }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                UpdateTargetFromSource();
            }
        }

        private string[] SourceNames
        {
            get
            {
                var path = _description.SourcePath ?? string.Empty;
                // The path is split on dots only, and FindProperty skips indexed properties. So an
                // indexed step such as Items[0] finds no property in this stub and the fallback
                // value is used, whereas MvvmCross source paths also accept indexers.
                return path.Length == 0 || path == "." ? new string[0] : path.Split('.');
            }
        }

        private void UpdateTargetFromSource()
        {
            if (_disposed)
                return;
            ClearSourceListeners();
            bool found;
            object value = null;
            try
            {
                value = ReadSource(out found);
            }
            catch (TargetInvocationException e)
            {
                Report(e);
                found = false;
            }
            _sourceValue = value;
            if (_description.Mode == MvxBindingMode.OneWayToSource)
                return;
            _updatingTarget = true;
            try
            {
                if (!found)
                    value = _description.FallbackValue;
                else if (_description.Converter != null && !(_targetEvent != null && value is ICommand))
                    value = _description.Converter.Convert(value, TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                SetTarget(value);
            }
            catch (Exception e)
            {
                Report(e);
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        private object ReadSource(out bool found)
        {
            object current = _dataContext;
            found = current != null;
            var names = SourceNames;
            for (var i = 0; i < names.Length && found; i++)
            {
                var name = names[i];
                var notifier = current as INotifyPropertyChanged;
                if (notifier != null && _description.Mode != MvxBindingMode.OneTime)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                            OnUiThread(UpdateTargetFromSource);
                    };
                    notifier.PropertyChanged += handler;
                    _sourceListeners.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(notifier, handler));
                }
                var property = FindProperty(current.GetType(), name);
                if (property == null)
                {
                    found = false;
                    break;
                }
                current = property.GetValue(current, null);
                if (current == null && i < names.Length - 1)
                    found = false;
            }
            return current;
        }

        private void WriteSource(object value)
        {
            var names = SourceNames;
            if (names.Length == 0 || _dataContext == null)
                return;
            object owner = _dataContext;
            for (var i = 0; i < names.Length - 1 && owner != null; i++)
            {
                var p = FindProperty(owner.GetType(), names[i]);
                owner = p == null ? null : p.GetValue(owner, null);
            }
            if (owner == null)
                return;
            var property = FindProperty(owner.GetType(), names[names.Length - 1]);
            if (property == null || !property.CanWrite)
                return;
            if (_description.Converter != null)
                value = _description.Converter.ConvertBack(value, property.PropertyType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            property.SetValue(owner, MakeSafe(value, property.PropertyType), null);
        }

        private Type TargetType
        {
            get
            {
                var property = FindProperty(_target.GetType(), _description.TargetName);
                if (property != null) return property.PropertyType;
                var setter = FindSetter();
                if (setter != null) return setter.GetParameters()[0].ParameterType;
                if (_description.TargetName == "Visible" || _description.TargetName == "Hidden") return typeof(bool);
                return typeof(object);
            }
        }

        private void SetTarget(object value)
        {
            var name = _description.TargetName;
            if (_targetEvent != null)
                return;
            var view = _target as global::Android.Views.View;
            if (view != null && (name == "Visible" || name == "Hidden"))
            {
                var visible = value is bool ? (bool)value : value != null;
                if (name == "Hidden") visible = !visible;
                view.Visibility = visible ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
                return;
            }
            var property = FindProperty(_target.GetType(), name);
            if (property != null && property.GetSetMethod() != null)
            {
                property.SetValue(_target, MakeSafe(value, property.PropertyType), null);
                return;
            }
            var setter = FindSetter();
            if (setter != null)
            {
                setter.Invoke(_target, new[] { MakeSafe(value, setter.GetParameters()[0].ParameterType) });
                return;
            }
            Console.Error.WriteLine("MvxBind: no target {0} on {1}", name, _target.GetType().Name);
        }

        private MethodInfo FindSetter()
        {
            return _target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == "Set" + _description.TargetName && m.GetParameters().Length == 1);
        }

        // Click, LongClick and other events run the bound command; the change events of editable views write back to the source.
        private void SubscribeTarget()
        {
            var type = _target.GetType();
            var name = _description.TargetName;
            if (FindProperty(type, name) == null)
            {
                var commandEvent = type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance);
                if (commandEvent != null)
                {
                    _targetEvent = commandEvent;
                    _targetHandler = MakeHandler(commandEvent, "OnCommandEvent");
                    commandEvent.AddEventHandler(_target, _targetHandler);
                }
                return;
            }
            if (_description.Mode == MvxBindingMode.OneWay || _description.Mode == MvxBindingMode.OneTime
                || (name == "Text" && !(_target is global::Android.Widget.EditText)))
                return;
            string[] eventNames;
            if (!ChangeEvents.TryGetValue(name, out eventNames))
                eventNames = new[] { name + "Changed" };
            foreach (var eventName in eventNames)
            {
                var changeEvent = type.GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance);
                if (changeEvent == null)
                    continue;
                var handler = MakeHandler(changeEvent, "OnTargetChanged");
                changeEvent.AddEventHandler(_target, handler);
                _unsubscribeChange = () => changeEvent.RemoveEventHandler(_target, handler);
                break;
            }
        }

        private Action _unsubscribeChange;

        private Delegate MakeHandler(EventInfo info, string methodName)
        {
            var parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters();
            var argsType = parameters.Length > 1 ? parameters[1].ParameterType : typeof(EventArgs);
            var method = GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(argsType);
            return Delegate.CreateDelegate(info.EventHandlerType, this, method);
        }

        private void OnCommandEvent<TArgs>(object sender, TArgs args)
        {
            var command = _sourceValue as ICommand;
            if (command == null)
                return;
            object parameter = null;
            var positionProperty = args == null ? null : args.GetType().GetProperty("Position");
            var adapterProperty = FindProperty(_target.GetType(), "Adapter");
            if (positionProperty != null && adapterProperty != null)
            {
                var adapter = adapterProperty.GetValue(_target, null) as Cirrious.MvvmCross.Binding.Droid.Views.IMvxAdapter;
                if (adapter != null)
                    parameter = adapter.GetRawItem((int)positionProperty.GetValue(args, null));
            }
            if (command.CanExecute(parameter))
                command.Execute(parameter);
        }

        private void OnTargetChanged<TArgs>(object sender, TArgs args)
        {
            if (_updatingTarget || _disposed)
                return;
            var property = FindProperty(_target.GetType(), _description.TargetName);
            var value = property.GetValue(_target, null);
            if (value is Java.Lang.ICharSequence)
                value = value.ToString();
            try
            {
                WriteSource(value);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        private void Report(Exception e)
        {
            // Failures are written to standard error here rather than to MvvmCross's binding
            // trace, and the binding stays registered.
            Console.Error.WriteLine("MvxBind: {0} on {1} failed: {2}", _description.TargetName, _target.GetType().Name, e.InnerException != null ? e.InnerException.Message : e.Message);
        }

        private void ClearSourceListeners()
        {
            foreach (var pair in _sourceListeners)
                pair.Key.PropertyChanged -= pair.Value;
            _sourceListeners.Clear();
        }

        public void Dispose()
        {
            _disposed = true;
            ClearSourceListeners();
            if (_targetEvent != null)
                _targetEvent.RemoveEventHandler(_target, _targetHandler);
            if (_unsubscribeChange != null)
                _unsubscribeChange();
            var property = FindProperty(_target.GetType(), _description.TargetName);
            if (property != null && property.IsDefined(typeof(MvxSetToNullAfterBindingAttribute), true))
                property.SetValue(_target, null, null);
        }

        // Views change on the device's UI thread; a change raised elsewhere is posted to it.
        public static void OnUiThread(Action action)
        {
            if (global::Android.HostDevice.UiThread == null || global::Android.HostDevice.IsUiThread)
                action();
            else
                global::Android.HostDevice.Post(action, 0);
        }

        // The most derived property of that name, so "new" properties win over the ones they hide.
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (property != null)
                    return property;
            }
            return null;
        }

        public static object MakeSafe(object value, Type type)
        {
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return value.ToString();
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
                return value is string ? Enum.Parse(underlying, (string)value, true) : Enum.ToObject(underlying, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
            return value;
        }
    }
}
