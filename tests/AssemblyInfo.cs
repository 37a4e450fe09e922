using Xunit;

// The engine stand-in keeps one session and one wrapper registry per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
