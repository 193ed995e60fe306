using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence
{
    ///<summary>
    /// класс для работы с compact sql server хранилищами.
    ///</summary> 
    public class NHSqlCompactStorage : PpmNHibernateStorage
    {
        /// <summary>
		/// конструктор.
		/// </summary>
		/// <param name="connectionString">строка соединения.</param>
        public NHSqlCompactStorage(string connectionString)
            : base(new SqlCompactConfiguration(connectionString))
        {
        }
    }
}
