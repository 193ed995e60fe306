namespace ZentaNia.Display
{
	/// <summary>
  /// Интерфейс посетителя узлов навигации
	/// </summary>
	public interface INavigationNodeVisitor
	{
		/// <summary>
		/// Посещение сотрудника
		/// </summary>
		/// <param name="employeeNavigationItem">Объект содержащего сотрудника</param>
		/// <returns></returns>
        object Visit(EmployeeNavigationItem employeeNavigationItem);

		/// <summary>
		/// Посещение проекта
		/// </summary>
		/// <param name="projectNavigationItem">Объект содержащий проект</param>
		/// <returns></returns>
        object Visit(ProjectNavigationItem projectNavigationItem);

		/// <summary>
		/// Посещает объект типа группировки
		/// </summary>
		/// <param name="groupingType">объект типа группировки</param>
		/// <returns></returns>
		object Visit(GroupingType groupingType); 

    /// <summary>
		/// Посещает объект типа группировки
		/// </summary>
		/// <param name="groupingItem">объект типа группировки</param>
		/// <returns></returns>
		object Visit(NavigationGroupItem groupingItem);

    /// <summary>
		/// Посещение элемента-разделителя
		/// </summary>
		/// <param name="separatorNavigationItem"></param>
		/// <returns></returns>
		object Visit(SeparatorNavigationItem separatorNavigationItem);

    /// <summary>
		/// Посещение работы (части проекта)
		/// </summary>
		/// <param name="workPartNavigationItem"></param>
		/// <returns></returns>
		object Visit(WorkPartNavigationItem workPartNavigationItem);

		/// <summary>
		/// Посещение вехи
		/// </summary>
		/// <param name="milestoneNavigationItem"></param>
		/// <returns></returns>
		object Visit(MilestoneNavigationItem milestoneNavigationItem);
}
}
