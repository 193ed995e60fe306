namespace PPM.NH.Core
{
	/// <summary>
	/// Должность сотрудника
	/// </summary>
	public class WorkerPosition : History
	{
		/// <summary>
		/// Строка-название должности
		/// </summary>
		public virtual string Position
		{
			// The position is free text, not a reference to another entity.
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
