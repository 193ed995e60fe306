namespace PPM.NH.Core
{
	/// <summary>
	/// Свойство проекта
	/// </summary>
	public class ProjectUserProperty: UserProperty<Project>
	{ }
}
