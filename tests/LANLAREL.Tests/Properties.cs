using Xunit;

// The signed-in user and the profile are process-wide (ServerContext), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
