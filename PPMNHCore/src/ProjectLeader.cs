namespace PPM.NH.Core
{
	/// <summary>
	/// Ведущий проекта
	/// </summary>
	public class ProjectLeader : History
	{
		/// <summary>
		/// Проект
		/// </summary>
		public virtual Project Project
		{
			// The same change record is listed in Project.ProjectLeaders and in
			// Worker.LeaderOfProjects.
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
