using Xunit;

// The app keeps its services in one process-wide container, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
