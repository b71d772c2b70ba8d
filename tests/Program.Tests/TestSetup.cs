using Xunit;

// The host stand-in keeps process-wide state (the hospice context, the shutting-down flag), so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
