namespace PPM.NH.Core
{
	/// <summary>
	/// Подразделение организации
	/// </summary>
	public class Department : SystemObject
	{
		/// <summary>
		/// Название
		/// </summary>
		public virtual string DisplayName
		{
			get; set;
		}
		/// <summary>
		/// Руководитель
		/// </summary>
		public virtual Worker Director
		{
			// Director and Deputy may be the same worker; nothing here prevents that.
			get; set;
		}
		/// <summary>
		/// Заместитель
		/// </summary>
		public virtual Worker Deputy
		{
			get; set;
		}
	}
}
