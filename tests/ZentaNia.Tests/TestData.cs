using System;
using System.IO;

namespace ZentaNia.Tests
{
    /// <summary>Paths of the test data (tests/data, copied beside the test assembly) and of scratch folders.</summary>
    public static class TestData
    {
        /// <remarks>From the assembly's CodeBase: the runner shadow-copies the assembly without its data.</remarks>
        public static string Path(string relative) =>
            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(typeof(TestData).Assembly.CodeBase).LocalPath), "data", relative);

        /// <summary>A new empty folder under the system's temp folder.</summary>
        public static string NewTempFolder()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zentania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
