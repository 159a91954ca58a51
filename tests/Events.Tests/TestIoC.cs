using Cirrious.CrossCore.IoC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Events.Tests
{
    /// <summary>
    /// The container is process-wide, so every test registers what it needs again.
    /// </summary>
    static class TestIoC
    {
        public static void Init()
        {
            MvxSimpleIoCContainer.Initialize();
        }
    }
}
