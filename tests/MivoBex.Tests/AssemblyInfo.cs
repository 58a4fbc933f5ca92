// The program keeps its log, options and windows in static state: its tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
