namespace PPM.NH.Core
{
	/// <summary>
	/// Состояние проекта
	/// </summary>
	public class ProjectState : History
	{
		/// <summary>
		/// Состояние
		/// </summary>
		public virtual int? State
		{
			// The state code is nullable; Project.CurrentState holds the latest value.
			get; set;
		}

		/// <summary>
		/// Проект
		/// </summary>
		public virtual Project Project
		{
			get; set;
		}
	}
}
