using ZentaNia.Core;

namespace ZentaNia.Display
{
	/// <summary>
	/// Интерфейс редактирования объёма
	/// </summary>
	public interface IAmountEditor
	{
		/// <summary>
		/// Указанный объём работ
		/// </summary>
		Rational TotalAmount { get; set; } 

		/// <summary>
		/// Процент выполнения работы
		/// </summary>
		double CompletePercent { get; set; }

		/// <summary>
		/// Выполняемый отставшийся объём
		/// </summary>
		Rational LeftAmount { get; set; }

		/// <summary>
		/// Минимально допустимый указанный объём работ
		/// </summary>
		Rational MinAmount { get; }

		/// <summary>
		/// Минимально допустимое значение выполняемого отставшегося объёма работ
		/// </summary>
		Rational MinLeftAmount { get; }
	}
}
