using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Сотрудник
	/// </summary>
	public class Worker : Contact
	{
		/// <summary>
		/// Создает новый объект Worker
		/// </summary>
		public Worker()
		{
			// A worker inherits the Contact collections and adds its own, all created empty here.
			WorkerStatuses = new List<WorkerStatus>();
			WorkerPositions = new List<WorkerPosition>();
			Employments = new List<Employment>();
			Skills = new List<WorkerSkill>();
			WorkerOutputs = new List<WorkerOutput>();
			Costs = new List<WorkerCost>();
			RegularCosts = new List<WorkerRegularCost>();
			DeputyOfDepartments = new List<Department>();
			DirectorOfDepartments = new List<Department>();
			LeaderOfProjects = new List<ProjectLeader>();
		}
		/// <summary>
		/// Имя для отображения
		/// </summary>
		public virtual string DisplayName
		{
			get; set;
		}
		/// <summary>
		/// Текущий статус
		/// </summary>
		public virtual int? CurrentStatus
		{
			// CurrentStatus and CurrentPosition copy the latest WorkerStatuses and WorkerPositions
			// entries; updates must set both the current value and the history.
			get; set;
		}
		/// <summary>
		/// Текущая должность
		/// </summary>
		public virtual string CurrentPosition
		{
			get; set;
		}
		/// <summary>
		/// Календарь сотрудника
		/// </summary>
		public virtual Calendar Calendar
		{
			get; set;
		}
		/// <summary>
		/// Коллекция статусов
		/// </summary>
		public virtual IList<WorkerStatus> WorkerStatuses
		{
			get; protected set;
		}
		/// <summary>
		/// Коллекция должностей
		/// </summary>
		public virtual IList<WorkerPosition> WorkerPositions
		{
			get; protected set;
		}
		/// <summary>
		/// Результат работ
		/// </summary>
		public virtual IList<Employment> Employments
		{
			get; protected set;
		}
		/// <summary>
		/// Навыки сотрудника
		/// </summary>
		public virtual IList<WorkerSkill> Skills
		{
			// Skills has a public setter, unlike the other lists, so it can be replaced entirely.
			get; set;
		}
		/// <summary>
		/// Желаемый результат отдачи сотрудника в единицах времени
		/// </summary>
		public virtual IList<WorkerOutput> WorkerOutputs
		{
			get; protected set;
		}
		/// <summary>
		/// Стоимости
		/// </summary>
		public virtual IList<WorkerCost> Costs
		{
			get; protected set;
		}
		/// <summary>
		/// Повторяющиеся стоимости
		/// </summary>
		public virtual IList<WorkerRegularCost> RegularCosts
		{
			get; protected set;
		}
		/// <summary>
		/// Задействован как заместитель в подразделении
		/// </summary>
		public virtual IList<Department> DeputyOfDepartments
		{
			// These are inverse views of Department.Deputy and Department.Director; they must
			// match them.
			get; protected set;
		}
		/// <summary>
		/// Задействован как руководитель в подразделении
		/// </summary>
		public virtual IList<Department> DirectorOfDepartments
		{
			get; protected set;
		}
		/// <summary>
		/// Задействован как руководитель в проекте
		/// </summary>
		public virtual IList<ProjectLeader> LeaderOfProjects
		{
			// These are leadership history records, not only current projects.
			get; protected set;
		}
	}
}
