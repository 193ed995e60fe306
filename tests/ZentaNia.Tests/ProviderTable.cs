using System.Data.Common;

namespace ZentaNia.Tests
{
    /// <summary>
    /// DbProviderFactories reads its table (with App.config's SQL Server Compact entry) once per run.
    /// On Mono, Jira's SOAP client (System.Web.Services) switches the configuration to System.Web's,
    /// which no longer sees App.config; so the table is read when the test assembly loads, before any test.
    /// </summary>
    internal static class ProviderTable
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Read() => DbProviderFactories.GetFactoryClasses();
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
