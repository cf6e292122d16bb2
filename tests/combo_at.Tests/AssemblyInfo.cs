using Xunit;

// The program keeps its serial port, language and loaded module in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
