using System;

namespace PPM.NH.Core
{
    /// <summary>
    /// Стоимость часа работы
    /// </summary>
    public class WorkerCost : Entity
    {
        /// <summary>
        /// Начальная дата
        /// </summary>
        public virtual DateTime FromDate
        {
            // Unlike Timeline, this cost has an explicit end date.
            get;
            set;
        }
        /// <summary>
        /// Конечная дата
        /// </summary>
        public virtual DateTime ToDate
        {
            // Nothing here checks that ToDate is later than FromDate, or that periods for one
            // worker do not overlap.
            get;
            set;
        }
        /// <summary>
        /// Размер
        /// </summary>
        public virtual double Amount
        {
            // A cost is a plain double with no currency or unit attached.
            get;
            set;
        }
	    /// <summary>
	    /// Работник
	    /// </summary>
	    public virtual Worker Worker
	    {
		    get;set;
	    }
    }
}
