// The parts keep process-wide state (settings, network configuration, singletons), so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
