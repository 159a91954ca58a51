using Xunit;

// The app's container and the device are process-wide: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
