using Xunit;

// Windows Forms under Mono is not safe across threads: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
