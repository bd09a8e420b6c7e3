using Xunit;

// Windows Forms keeps one message loop per thread and one driver per process under Mono, so the
// tests that show windows run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
