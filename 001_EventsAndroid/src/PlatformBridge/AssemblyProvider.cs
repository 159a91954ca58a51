using System.Reflection;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
    public sealed class AssemblyProvider : IAssemblyProvider
    {
        private static Assembly _asm;
        
        /// <summary>
        /// Captured once in the static constructor; the result is the assembly that defines
        /// this type.
        /// </summary>
        static AssemblyProvider()
        {
            _asm = typeof(AssemblyProvider).Assembly;
        }

        public AssemblyProvider()
        {}

        public Assembly GetPlatformAssembly()
        {
            return _asm;
        }
    }
}
