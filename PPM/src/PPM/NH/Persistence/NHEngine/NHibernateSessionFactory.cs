/*
 * Builds the NHibernate session factory from a DbConfiguration and a list of mapping assemblies.
 * The fluent setup adds two conventions, optional schema drop and create hooks, a proxy factory
 * and the show_sql flag. The resulting Configuration is loaded from a binary cache file when that
 * file's timestamp matches the executing assembly's timestamp; otherwise it is built and written
 * back to the cache. If the build throws a DbException, the DbConfiguration is asked to handle it
 * and the build is retried until it succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.AcceptanceCriteria;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;
using NHibernate;
using System.Data.Common;
using NHibernate.Cfg;
using NHibernate.Event;
using NHibernate.Tool.hbm2ddl;

namespace PPM.NH.Persistence.NHEngine
{
    internal class NHibernateSessionFactory
    {
        /// <summary>
        /// Makes every joined subclass table use a column named ID as its key to the parent row.
        /// </summary>
        public class SubclassIdConvetion : IJoinedSubclassConvention
        {
            public void Apply(IJoinedSubclassInstance instance)
            {
                instance.Key.Column("ID");
            }
        }

        /// <summary>
        /// Applies to each enum property and passes the enum type itself as the custom type, which
        /// NHibernate stores as the underlying numeric value.
        /// </summary>
        public class EnumIsMappedAsIntegersConvention : IUserTypeConvention
        {
            public void Accept(IAcceptanceCriteria<IPropertyInspector> criteria)
            {
                // A nullable enum property's type is Nullable<T>, which is not an enum type, so
                // such properties are not matched here.
                criteria.Expect(x => x.Property.PropertyType.IsEnum);
            }

            public void Apply(IPropertyInstance target)
            {
                target.CustomType(target.Property.PropertyType);
            }
        }

        private readonly ISessionFactory _factory;

        public NHibernateSessionFactory(DbConfiguration dbConfiguration, IEnumerable<Assembly> assemblies,
                                        AdditionalActions actions, bool showSql)
        {
            IPersistenceConfigurer cfg = dbConfiguration.GetConfiguration();
            var factoryBuilder = Fluently.Configure().Database(cfg);
            factoryBuilder = factoryBuilder.Mappings(m =>
            {
                // Adds each assembly's maps in turn, starting from the container. An empty
                // assembly list adds no maps.
                FluentMappingsContainer fluentMappings = assemblies.Aggregate(m.FluentMappings, (current, assembly) => current.AddFromAssembly(assembly));
                fluentMappings.Conventions.Add<SubclassIdConvetion>().Conventions.Add<EnumIsMappedAsIntegersConvention>();
            });
            // These helpers only register callbacks. Nothing touches the database until a
            // configuration is built.
            factoryBuilder = ManageAdditionalActions(actions, factoryBuilder, showSql);
            factoryBuilder = SetProxyLibrary(factoryBuilder);
            factoryBuilder = SetShowSql(factoryBuilder, showSql);
            try
            {
                Configuration configuration = CreateConfigurationInstance(dbConfiguration.ConnectionString,
                                                                      factoryBuilder, actions);
                _factory = configuration.BuildSessionFactory();
            }
            catch (DbException ex)
            {
                _factory = HandleExceptionRecursively(factoryBuilder, dbConfiguration, ex);
            }
        }

        private static string GetSerializedCfgPath(string constring)
        {
            // The path is the same for every connection string, so the connection string is set
            // again after the file is loaded.
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                                @"ZentaNia_LLC\NHibernate.configuration\cfg.bin");
        }

        private static Configuration CreateConfigurationInstance(string constring, FluentConfiguration factoryBuilder, AdditionalActions actions)
        {
            // When the schema is being dropped or created, the cache is skipped so the schema hooks run on a
            // freshly built configuration.
            if ((actions & (AdditionalActions.DropSchema | AdditionalActions.CreateSchema)) == 0 && IsValidSerializedConfiguration(constring))
            {
                return DeserialiseConfiguration(constring);
            }

            // Building runs every exposed callback, including the schema drop or create. The
            // result then replaces any cached file.
            Configuration configuration = factoryBuilder.BuildConfiguration();
            SerializeConfiguration(configuration, constring);
            return configuration;
        }

        private static void SerializeConfiguration(Configuration cfg, string constring)
        {
            var info = new FileInfo(GetSerializedCfgPath(constring));

            if (!info.Directory.Exists)
            {
                CreateDirectoryTree(info.Directory);
            }

            if (info.Exists)
            {
                // The old file is deleted because File.OpenWrite does not truncate. A shorter new
                // file would otherwise keep stale bytes at its end.
                info.Delete();
            }

            var formatter = new BinaryFormatter();
            using (FileStream stream = File.OpenWrite(info.FullName))
            {
                formatter.Serialize(stream, cfg);
                stream.Flush();
                stream.Close();

                //updates modified time on file. 
                //This is performed for comparability with assembly modified time changes - 
                //no need to reserialize cfg without changes and serialize with changes if assembly has been updated
                Assembly assembly = Assembly.GetExecutingAssembly();
                var assemblyInfo = new FileInfo(assembly.Location);
                File.SetLastWriteTime(info.FullName, assemblyInfo.LastWriteTime);
            }
        }

        /// <summary>
        /// Walks up to the first existing ancestor and then creates each missing level on the way
        /// back down.
        /// </summary>
        private static void CreateDirectoryTree(DirectoryInfo directoryInfo)
        {
            if (directoryInfo.Exists)
            {
                return;
            }
            CreateDirectoryTree(directoryInfo.Parent);
            directoryInfo.Create();
        }

        private static Configuration DeserialiseConfiguration(string constring)
        {
            var info = new FileInfo(GetSerializedCfgPath(constring));

            if (!info.Exists)
            {
                // Callers normally check IsValidSerializedConfiguration first, so this covers a
                // file that was removed in between.
                throw new FileNotFoundException("Serialized configuration not found", info.FullName);
            }

            var formatter = new BinaryFormatter();
            using (FileStream stream = File.OpenRead(info.FullName))
            {
                var cfg = (Configuration) formatter.Deserialize(stream);
                // The cached configuration may have been built with another connection string, so
                // the current one replaces it.
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, constring);
                return cfg;
            }
        }

        private static bool IsValidSerializedConfiguration(string constring)
        {
            var info = new FileInfo(GetSerializedCfgPath(constring));

            if (!info.Exists)
            {
                return false;
            }

            Assembly assembly = Assembly.GetExecutingAssembly();
            var assemblyInfo = new FileInfo(assembly.Location);

            // Exact equality is required. A cache stamped at time T matches an assembly written at
            // T; once the assembly is rebuilt at a later time, the check fails and the
            // configuration is built and cached again.
            return info.LastWriteTime == assemblyInfo.LastWriteTime;
        }

        /// <summary>
        /// Retries by building the session factory directly, bypassing the cache and not updating
        /// it. Each new DbException leads to another handler call and rebuild. The loop ends only
        /// when a build succeeds or the handler throws something other than a DbException.
        /// </summary>
        public ISessionFactory HandleExceptionRecursively(FluentConfiguration factoryBuilder, DbConfiguration dbConfiguration, Exception exception)
        {
            try
            {
                dbConfiguration.HandleConnectionException(exception);
                // Replaces the persistence settings with whatever the handler has just changed.
                factoryBuilder.Database(dbConfiguration.GetConfiguration());
                // Building again reruns every exposed callback, so any requested schema drop or
                // create runs once more.
                ISessionFactory factory = factoryBuilder.BuildSessionFactory();
                return factory;
            }
            catch (DbException ex)
            {
                return HandleExceptionRecursively(factoryBuilder, dbConfiguration, ex);
            }
        }

        private static FluentConfiguration SetShowSql(FluentConfiguration configuration, bool showSql)
        {
            // The property is stored as the text of the bool, "True" or "False".
            return configuration.ExposeConfiguration(config => { config.Properties["show_sql"] = showSql.ToString(); });
        }

        private static FluentConfiguration SetProxyLibrary(FluentConfiguration configuration)
        {
            // The proxy factory is named by assembly-qualified type, so that assembly must be
            // loadable at run time.
            return configuration.ExposeConfiguration(
                config =>
                config.Properties["proxyfactory.factory_class"] =
                "NHibernate.ByteCode.LinFu.ProxyFactoryFactory, NHibernate.ByteCode.LinFu");
        }

        private static FluentConfiguration SetEventListeners(FluentConfiguration configuration, Action<EventListeners> eventListenersInitializationAction)
        {
            // The callback receives the configuration's event listeners when the configuration is
            // built.
            return configuration.ExposeConfiguration(x => eventListenersInitializationAction(x.EventListeners));
        }

        private static void DropSchemaFromDb(Configuration config, bool showSql)
        {
            var schemaExport = new SchemaExport(config);
            // The first argument echoes the drop script to the console when showSql is true; the
            // second runs it against the database.
            schemaExport.Drop(showSql, true);
        }

        private static void ExportSchemaToDb(Configuration config, bool showSql)
        {
            var schemaExport = new SchemaExport(config);
            schemaExport.Create(showSql, true);
        }

        private static FluentConfiguration ManageAdditionalActions(AdditionalActions actions, FluentConfiguration fluentConfiguration, bool showSql)
        {
            fluentConfiguration = fluentConfiguration.ExposeConfiguration(config =>
            {
                // Both flags may be set together, and the drop always runs before the create.
                if ((actions & AdditionalActions.DropSchema) == AdditionalActions.DropSchema)
                {
                    DropSchemaFromDb(config, showSql);
                }
                if ((actions & AdditionalActions.CreateSchema) == AdditionalActions.CreateSchema)
                {
                    ExportSchemaToDb(config, showSql);
                }
            });
            return fluentConfiguration;

        }

        public ISession GetSession()
        {
            // Every call opens a new session, and the caller is responsible for closing it.
            return _factory.OpenSession();
        }
    }
}
