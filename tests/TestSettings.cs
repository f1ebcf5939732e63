using Xunit;

// The program keeps its state in statics (DescriptionsManager.Default, MultilingualManager.Current,
// RemoteServiceProvider, UI), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
