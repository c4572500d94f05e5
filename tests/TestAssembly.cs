using Xunit;

// Windows Forms under Mono serves controls from one thread at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
