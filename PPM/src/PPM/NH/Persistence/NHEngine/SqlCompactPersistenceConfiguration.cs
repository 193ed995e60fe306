/*
 * Builds an SQL Server Compact persistence configuration; the protected constructor leaves
 * Standart, which applies MsSqlCeDialect, as the only way to get one.
 */
using FluentNHibernate.Cfg.Db;
using NHibernate.Dialect;

namespace PPM.NH.Persistence.NHEngine
{
    class SqlCompactPersistenceConfiguration : PersistenceConfiguration<SqlCompactPersistenceConfiguration>
    {
        protected SqlCompactPersistenceConfiguration()
        {
        }

        public static SqlCompactPersistenceConfiguration Standart
        {
            get
            {
                return new SqlCompactPersistenceConfiguration().Dialect<MsSqlCeDialect>();
            }
        }
    }
}
