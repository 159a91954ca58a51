using System.Reflection;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
    public sealed class AssemblyProvider : IAssemblyProvider
    {
        private static Assembly _asm;
        
        /// <summary>
        /// Captured once in the static constructor; the result depends on which assembly triggers
        /// the type's initialization.
        /// </summary>
        static AssemblyProvider()
        {
            _asm = Assembly.GetCallingAssembly();
        }

        public AssemblyProvider()
        {}

        public Assembly GetPlatformAssembly()
        {
            return _asm;
        }
    }
}
