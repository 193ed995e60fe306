namespace PPM.NH.Core
{
    /// <summary>
    /// Желаемое значение отдачи сотрудника
    /// </summary>
    public class WorkerOutput : Timeline
    {
        /// <summary>
        /// Сотрудник
        /// </summary>
        public virtual Worker Worker
        {
            get; set;
        }

		/// <summary>
		/// Значение отдачи
		/// </summary>
        public virtual double? OutputValue
		{
			// A null output value is allowed and is distinct from zero.
			get;
			set;
		}
    }
}
