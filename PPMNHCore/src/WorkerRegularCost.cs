using System;

namespace PPM.NH.Core
{
    /// <summary>
    /// Стоимость периода работы
    /// </summary>
    public class WorkerRegularCost : Timeline
    {
        /// <summary>
        ///  Размер
        /// </summary>
        public virtual double Amount
        {
            // This amount applies to each Period, starting from the inherited FromDate.
            get;
            set;
        }
        /// <summary>
        /// Период
        /// </summary>
        public virtual TimeSpan Period
        {
            // The period is a TimeSpan, so a calendar month cannot be expressed exactly.
            get;
            set;
        }

		/// <summary>
		///  Работник
		/// </summary>
		 public virtual Worker Worker
		 {
			 get; set;
		 }
    }
}
