// The stand-ins read one process-wide WELRELIX_STUBS folder, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
