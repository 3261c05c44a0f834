using Xunit;

// The engine stand-in is static, as Unity's engine is: tests run one at a time, each on a new scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]
