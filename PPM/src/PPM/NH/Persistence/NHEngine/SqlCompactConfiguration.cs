using System;
using System.Data.SqlServerCe;
using FluentNHibernate.Cfg.Db;
using PPMObjects;

namespace PPM.NH.Persistence.NHEngine
{
    /// <summary>
    /// Конфигурация NH для SqlCompact.
    /// </summary>
    public class SqlCompactConfiguration : DbConfiguration
    {
        /// <summary>
        /// Создает конфигурацию для SqlCompact с параметрами.
        /// </summary>
        /// <param name="connectionString">Строка подключения к БД</param>
        public SqlCompactConfiguration(String connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Настройки драйвера NH.
        /// </summary>
        /// <returns>Настройки драйвера</returns>
        public override IPersistenceConfigurer GetConfiguration()
        {
            // Starts from the library's preset named Standart and replaces its driver with
            // NHCompactDriver.
            return SqlCompactPersistenceConfiguration.Standart
              .ConnectionString(_connectionString)
              .Driver<NHCompactDriver>();
        }

        public override void HandleConnectionException(Exception exception)
        {
            // A DbException thrown here would be retried without end; wrapped in another type the
            // connection error stops the retrying and goes to the caller.
            throw new InvalidOperationException(exception.Message, exception);
        }
    }
}
