// Stand-in for Microsoft SQL Server Compact 3.5 (System.Data.SqlServerCe): the engine that creates
// a database file, here an empty SQLite file, and the ADO.NET provider factory that LINQ to SQL
// finds under the invariant name System.Data.SqlServerCe.3.5.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            SqliteConnection.CreateFile(FilePath(_connectionString));
        }

        /// <summary>
        /// The Data Source of a SQL Server Compact connection string as a path on this machine.
        /// </summary>
        internal static string FilePath(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
            object dataSource;
            return builder.TryGetValue("Data Source", out dataSource) ? ((string)dataSource).Replace('\\', '/') : string.Empty;
        }
    }

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqlCeParameter();
        }
    }

    /// <summary>
    /// LINQ to SQL looks this type up by name in the provider's module; the commands here hand
    /// out SQLite's own readers.
    /// </summary>
    public abstract class SqlCeDataReader : DbDataReader
    {
    }
}
