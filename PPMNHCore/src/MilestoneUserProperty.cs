namespace PPM.NH.Core
{
	/// <summary>
	/// Пользовательские свойства вехи
	/// </summary>
	public class MilestoneUserProperty : UserProperty<Milestone>
	{}
}
