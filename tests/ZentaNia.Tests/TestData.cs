using System;
using System.IO;

namespace ZentaNia.Tests
{
    /// <summary>Paths of the test data (tests/data, copied beside the test assembly) and of scratch folders.</summary>
    public static class TestData
    {
        // The test folder, not the assembly's: xunit may run a shadow copy of the assembly.
        public static string Path(string relative) =>
            System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", relative);

        /// <summary>A new empty folder under the system's temp folder.</summary>
        public static string NewTempFolder()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zentania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
