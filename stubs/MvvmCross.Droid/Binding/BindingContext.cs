// Stand-in of MvvmCross's binding context: keeps a view's bindings, hands them the data context, and builds fluent binding sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        event EventHandler DataContextChanged;
        void RegisterBinding(object target, MvxBinding binding);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<MvxBinding> _bindings = new List<MvxBinding>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                if (ReferenceEquals(_dataContext, value))
                    return;
                _dataContext = value;
                foreach (var binding in _bindings.ToList())
                    binding.DataContext = value;
                var handler = DataContextChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public void RegisterBinding(object target, MvxBinding binding)
        {
            _bindings.Add(binding);
            binding.DataContext = _dataContext;
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings)
                binding.Dispose();
            _bindings.Clear();
        }

    }

    // Makes a binding context the current one while views are inflated under it; disposing restores the previous one.
    public class MvxBindingContextStackRegistration<TBindingContext> : IDisposable
    {
        [ThreadStatic]
        private static Stack<TBindingContext> _stack;

        public MvxBindingContextStackRegistration(TBindingContext toRegister)
        {
            Stack.Push(toRegister);
        }

        private static Stack<TBindingContext> Stack
        {
            get { return _stack ?? (_stack = new Stack<TBindingContext>()); }
        }

        public static TBindingContext Current
        {
            get { return Stack.Count > 0 ? Stack.Peek() : default(TBindingContext); }
        }

        public void Dispose()
        {
            if (Stack.Count > 0)
                Stack.Pop();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget self)
            where TOwningTarget : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(self);
        }

        public static void ClearAllBindings(this IMvxBindingContextOwner owner)
        {
            if (owner.BindingContext != null)
                owner.BindingContext.ClearAllBindings();
        }

        internal static string MemberPath(LambdaExpression expression)
        {
            var names = new List<string>();
            var body = expression.Body;
            while (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            while (body is MemberExpression)
            {
                var member = (MemberExpression)body;
                names.Insert(0, member.Member.Name);
                body = member.Expression;
            }
            return string.Join(".", names);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource>
        where TOwningTarget : class, IMvxBindingContextOwner
    {
        private readonly TOwningTarget _owner;
        private readonly List<KeyValuePair<object, MvxBindingDescription>> _descriptions = new List<KeyValuePair<object, MvxBindingDescription>>();

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var description = new MvxBindingDescription();
            _descriptions.Add(new KeyValuePair<object, MvxBindingDescription>(target, description));
            return new MvxFluentBindingDescription<TTarget, TSource>(description);
        }

        public void Apply()
        {
            foreach (var pair in _descriptions)
            {
                if (pair.Key == null)
                    continue;
                _owner.BindingContext.RegisterBinding(pair.Key, new MvxBinding(pair.Key, pair.Value));
            }
            _descriptions.Clear();
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
    {
        private readonly MvxBindingDescription _description;

        public MvxFluentBindingDescription(MvxBindingDescription description)
        {
            _description = description;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _description.TargetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
        {
            _description.TargetName = MvxBindingContextOwnerExtensions.MemberPath(targetProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            _description.SourcePath = MvxBindingContextOwnerExtensions.MemberPath(sourceProperty);
            return this;
        }

        /// <summary>
        /// Only a converter instance is accepted in this stub, while MvvmCross also has an overload
        /// of WithConversion that takes a registered converter's name.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            _description.Converter = converter;
            _description.ConverterParameter = converterParameter;
            return this;
        }
    }
}
