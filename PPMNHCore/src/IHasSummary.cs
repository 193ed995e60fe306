using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Аналитика SummaryAnalitycs, закешированная в бд
	/// </summary>
	public interface IHasSummary<T> where T:WorksSummary
	{
		/// <summary>
		/// Значения <see cref="PPM.NH.Core.WorksSummary"/>
		/// </summary>
		IList<T> Summaries { get; }
	}

	/// <summary>
	/// Объект имеет пользовательские свойства
	/// </summary>
	public interface IHasUserProperties
	{
	}

	/// <summary>
	/// Объект имеет пользовательские свойства
	/// </summary>
	/// <typeparam name="T">Тип пользоватлеьского свойства</typeparam>
	public interface IHasUserProperties<T>: IHasUserProperties where T:UserProperty
	{
		/// <summary>
		/// Пользовательские свойства
		/// </summary>
		IList<T> UserProperties { get; }
	}

	/// <summary>
	/// Интерфейс для объектов с работами
	/// </summary>
	public interface IHasWorks
	{
		/// <summary>
		/// Объемы работ
		/// </summary>
		IList<WorkPart> WorkParts { get; }

		/// <summary>
		/// Целевая веха
		/// </summary>
		Milestone TargetMilestone { get; }
	}
}
