using PPM.TextPresentation;

namespace ZentaNia.Display
{
	/// <summary>
	/// Перечисление типов диаграмм
	/// </summary>
	public enum DiagramTypes
	{
		/// <summary>
		/// Стоимость
		/// </summary>
		[AddString("Стоимость", true)]
		Cost,

		/// <summary>
		/// Прогресс
		/// </summary>
		[AddString("Прогресс", true)]
		Progress,

		/// <summary>
		/// Трудоёмкость
		/// </summary>
		[AddString("Трудоёмкость", true)]
		Workload,

		/// <summary>
		/// Планирование
		/// </summary>
		[AddString("Планирование", true)]
		Planning,

		/// <summary>
		/// Рабочее время
		/// </summary>
		[AddString("Рабочее время", true)]
		WorkingTime
	}

	/// <summary>
	/// Тип назначения
	/// </summary>
	public enum AssignmentTypes
	{
		/// <summary>
		/// Необходимая работа - назначено людям 
		/// </summary>
		WorkToEmployee,
		/// <summary>
		/// Для человека назначены работы
		/// </summary>
		EmployeeToWork,
		WORK_TO_EMPLOYEE = WorkToEmployee,
		EMPLOYEE_TO_WORK = EmployeeToWork
	}
}
