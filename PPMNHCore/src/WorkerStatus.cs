namespace PPM.NH.Core
{
	/// <summary>
	/// Статус сотрудника
	/// </summary>
	public class WorkerStatus : History
	{
		/// <summary>
		/// Статус
		/// </summary>
		public virtual int? Status
		{
			// The status code is nullable and its values are not defined here.
			get; set;
		}

		/// <summary>
		/// Сотрудник
		/// </summary>
		public virtual Worker Worker
		{
			get; set;
		}
	}
}
