/*
 * Creates application sessions backed by one NHibernate session factory, which is built from every
 * mapping in the assembly that holds SystemObjectMap. The static show-SQL switch is read only when
 * a factory is constructed, so it must be set before construction. CreateDb first makes sure an
 * empty database exists by using a LINQ to SQL context. It then builds a factory with the
 * schema-creation action and seeds a common calendar and a current model in that order before
 * flushing.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using PPM.NH.Persistence.Mappings;
using PPM.NH.Core;

namespace PPM.NH.Persistence.NHEngine
{
    public class PpmSessionFactory : IPpmSessionFactory
    {
        private NHibernateSessionFactory _hnibernateFactory;
        /// <summary>
        /// Shared by every instance. Changing it does not affect factories that were already built.
        /// </summary>
        private static bool _showSql;


        public static void ShowSqlOn()
        {
            _showSql = true;
        }

        public static void ShowSqlOff()
        {
            _showSql = false;
        }


        private void InitializeNHibernate(DbConfiguration dbConfiguration, AdditionalActions additionalActions)
        {
            // Only this one assembly is scanned, so mappings defined in any other assembly are
            // never registered.
            var assemblies = new List<Assembly> { typeof(SystemObjectMap).Assembly };
            _hnibernateFactory = new NHibernateSessionFactory(dbConfiguration, assemblies, additionalActions, _showSql);
        }

        public PpmSessionFactory(DbConfiguration dbConfiguration, AdditionalActions additionalActions)
        {
            InitializeNHibernate(dbConfiguration, additionalActions);
        }

        public PpmSessionFactory(DbConfiguration dbConfiguration)
        {
            InitializeNHibernate(dbConfiguration, AdditionalActions.None);
        }

        public IPpmSession GetSession()
        {
            // Each call opens a new NHibernate session and wraps it, so sessions are never shared
            // between callers.
            return new PpmSession(_hnibernateFactory.GetSession());
        }


        public static void CreateEmptyDb(DbConfiguration dbConfiguration)
        {
            // CreateDatabase needs at least one mapped table, so TempTable serves that purpose.
            // Clear then drops it, which leaves an empty database.
            using (TemporyContext temporyContext = new TemporyContext(dbConfiguration.ConnectionString))
            {
                // If the database already exists, nothing is changed here and CreateDb carries on
                // with schema creation.
                if (!temporyContext.DatabaseExists())
                {
                    temporyContext.CreateDatabase();
                    temporyContext.Clear();
                }
            }
        }

        public static void CreateDb(DbConfiguration dbConfiguration)
        {
            CreateEmptyDb(dbConfiguration);
            // CreateSchema runs the schema export while the configuration is built, and it also
            // skips the cached configuration.
            var sessionFactory = new PpmSessionFactory(dbConfiguration, AdditionalActions.CreateSchema);
            IPpmSession session = sessionFactory.GetSession();

            CreateInitializedObjects(session);
            // The saved calendar and model are sent to the database only by this flush.
            session.Flush();
        }

        private static void CreateInitializedObjects(IPpmSession session)
        {
            CreateCommonCalendar(session);
            CreateEmptyCurrentModel(session);
        }

        private static void CreateCommonCalendar(IPpmSession session)
        {
            session.Save(DefaultCalendarFactory.CommonCalendar());
        }

        private static void CreateEmptyCurrentModel(IPpmSession session)
        {
            // The new model is flagged both as current and as the main stream, and both timestamps
            // come from the local clock.
            session.Save(new Model
            {
                IsCurrent = true,
                ActualAt = DateTime.Now,
                CreatedAt = DateTime.Now,
                IsMainStream = true
            });
        }
    }

    /// <summary>
    /// A minimal LINQ to SQL context used only to create a database from a connection string.
    /// </summary>
    internal class TemporyContext : DataContext
    {
        [Table(Name = "TempTable")]
        public class TempTable
        {
            [Column(DbType = "NVarChar(64)")]
            public string Temp
            {
                get;
                set;
            }
        }
        public TemporyContext(string connString) :
            base(connString, _mappingSource) { }

        public void Clear()
        {
            ExecuteCommand("drop table temptable");
        }

        /// <summary>
        /// Mappings come from the attributes on TempTable, so the database it creates contains only
        /// that one table.
        /// </summary>
        private static readonly MappingSource _mappingSource = new AttributeMappingSource();

        public Table<TempTable> TempTableData
        {
            get { return this.GetTable<TempTable>(); }
        }
    }
}
