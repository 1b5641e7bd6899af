using Xunit;

// Translation cache, HttpContextHelper and the ERP stand-in are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
