using Xunit;

// The core keeps its unit tables, unit selection and session buffer in statics: tests run one at a
// time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
