/*
 * Turns one parsed ModuleArguments into a ConcreteModuleTemplate. The name is set right away. The
 * resource list and the processor list are attached as delegates, so the IDataProcessor lookup and
 * the processor creation happen only when the module invokes them, and they read _arguments at
 * that time. ModuleConstructor calls the three build methods in order, and the finished template
 * is read through Module. The constructor is protected, so callers outside subclasses get a
 * builder through BuilderForArguments.
 */
namespace Events.DataBindings.Building
{
    using System.Collections.Generic;
    using Cirrious.CrossCore;
    using Events.Data;
    using Events.Data.Process.Images;
    using System.Linq;

    internal class ModuleBuilder : IModuleBuilder
    {
        protected readonly ModuleArguments _arguments;

        protected ModuleBuilder(ModuleArguments arguments)
        {
            _arguments = arguments;
            _module = new ConcreteModuleTemplate();
        }

        protected ConcreteModuleTemplate _module {
            get;
            set;
        }

        public static IModuleBuilder BuilderForArguments(ModuleArguments arguments)
        {
            return new ModuleBuilder(arguments);
        }

        public virtual void BuildModuleName()
        {
            _module.SetName(_arguments.Name);
        }

        public virtual void BuildResourceDependencies()
        {
            // The delegate builds a fresh list on each call. It returns an empty list when
            // Resources is null.
            _module.ResourceDelegate = () =>
            {
                var result = new List<string>();
                if (_arguments.Dependencies.Resources == null)
                {
                    return result;
                }
                // The data processor is resolved inside the delegate, so it only needs to be
                // registered by the time the module asks for its resources.
                var dp = Mvx.Resolve<IDataProcessor>();
                foreach (var resource in _arguments.Dependencies.Resources)
                {
                    // Results are appended in the order of the ref entries and duplicates are
                    // kept. For example, refs yielding [a, b] and [b] produce [a, b, b].
                    result.AddRange(dp.GetModuleResources(resource.DataName, resource.FieldName));
                }
                return result;
            };
        }

        public virtual void BuildResourceProcessors()
        {
            _module.ProcessorsDelegate = () =>
            {
                // Processors is null only when no resources element was parsed; the parser otherwise
                // fills in an empty list.
                if (_arguments.Dependencies.Processors == null)
                {
                    return new List<IResourceProcessor>();
                }
                // The capacity is preset to the number of names. Each name becomes one processor,
                // in order.
                var processors = new List<IResourceProcessor>(_arguments.Dependencies.Processors.Count());
                foreach (var processorName in _arguments.Dependencies.Processors)
                {
                    // Each call of the delegate asks ProcessorForName again, once per configured
                    // name.
                    var processor = ResourceProcessor.ProcessorForName(processorName);
                    processors.Add(processor);
                }
                return processors;
            };
        }

        public virtual DataBindingModule Module
        {
            get { return _module; }
        }
    }
}
