using System;

namespace PPM.NH.Core
{
    /// <summary>
    /// Знчение свойства с указанием момента его актуальности
    /// </summary>
    public class Timeline : Entity
    {
        /// <summary>
        /// Дата установки
        /// </summary>
        public virtual DateTime FromDate
        {
            // Subclasses record when their value took effect, which allows a history of values per
            // owner.
            get; set; 
        }
    }
}
