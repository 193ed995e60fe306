/*
 * Abstract source of database settings: subclasses provide the FluentNHibernate persistence
 * configurer and decide how to react to a connection failure before the factory retries.
 */
using System;
using FluentNHibernate.Cfg.Db;

namespace PPM.NH.Persistence
{
    public abstract class DbConfiguration
    {
        /// <summary>
        /// A public field that subclasses or callers fill in; ConnectionString only reads it back.
        /// </summary>
        public string _connectionString;

        protected DbConfiguration()
        {
        }

        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public abstract IPersistenceConfigurer GetConfiguration();

        public abstract void HandleConnectionException(Exception exception);
    }
}
