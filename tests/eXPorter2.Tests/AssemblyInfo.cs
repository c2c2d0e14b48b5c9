using Xunit;

// The tests share process-wide state (HttpContext.Current, AppConfiguration's cache, the app
// folder's web.config), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
