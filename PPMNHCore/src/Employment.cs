using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Назначение - распределение ресурсов к объемам работ
	/// </summary>
	public class Employment : Entity
	{
		/// <summary>
		/// Создает новый объект назначения
		/// </summary>
		public Employment()
		{ }
		/// <summary>
		/// Создает новый объект назначения
		/// </summary>
		/// <param name="eID">Внутренний идентификатор сущности</param>
		public Employment(string eID)
		{
			// A null or empty eID leaves ID unset, so persistence can assign it.
			if (!string.IsNullOrEmpty(eID))
			{
				ID = eID;
			}
		}
		/// <summary>
		/// Объем работы, рациональное число в формате NN%.
		/// например 7.27% - 7 чч 16 мм
		/// </summary>
		public virtual string AmountRational
		{
			// This is a percentage string; for example, 7.27% is documented as 7 hours 16 minutes.
			// Parsing is left to the caller.
			get; set;
		}
		/// <summary>
		/// Объем работы назначенный по методу аппроксимации 
		/// </summary>
		public virtual string AltAmountRational
		{
			get; set;
		}

		/// <summary>
		/// Дата начала работ
		/// </summary>
        public virtual DateTime? EmploymentBeginAt
		{
			get; set;
		}
		/// <summary>
		/// Дата окончания работ
		/// </summary>
        public virtual DateTime? EmploymentFinishAt
		{
			get; set;
		}
		/// <summary>
		/// Выполнено? 
		/// </summary>
		public virtual bool? IsComplete
		{
			// IsComplete is nullable, so null (unknown) is kept apart from false.
			get; set;
		}
        /// <summary>
        /// Объем работы <see cref="PPM.NH.Core.WorkPart"/>
        /// </summary>
        public virtual WorkPart WorkPart
        {
            // An employment links one work part to one worker; both sides keep lists that should
            // include it.
            get; set;
        }
        /// <summary>
        /// Назначенный ресурс (Сотрудник) <see cref="PPM.NH.Core.Worker"/>
        /// </summary>
        public virtual Worker Worker
        {
            get; set;
        }
		/// <summary>
		///  Ид PSO объекта
		/// </summary>
		public virtual string ArtifactID
		{
			// This is an external identifier, kept separate from the entity ID.
			get; set;
		}
	}
}
