/*
 * Drives an IModuleBuilder in a fixed order: name, then resource dependencies, then resource
 * processors.
 */
namespace Events.DataBindings.Building
{
    internal class ModuleConstructor
    {
        public ModuleConstructor()
        {
        }

        public void Construct(IModuleBuilder builder)
        {
            builder.BuildModuleName();
            builder.BuildResourceDependencies();
            builder.BuildResourceProcessors();
        }
    }
}
