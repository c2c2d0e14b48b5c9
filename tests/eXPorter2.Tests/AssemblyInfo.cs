using Xunit;

// The tests share process-wide state (HttpContext.Current, AppConfiguration's cache, the app
// folder's web.config), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eXPorter2.Tests
{
    // The SQL Server stand-in the tests reach: EXPORTER2_TEST_SQLSERVER ("host,port"), else 127.0.0.1,1433.
    static class TestServer
    {
        public static readonly string Address = System.Environment.GetEnvironmentVariable("EXPORTER2_TEST_SQLSERVER") ?? "127.0.0.1,1433";
    }
}
