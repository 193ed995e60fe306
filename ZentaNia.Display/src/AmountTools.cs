using System;
using System.Text;
using ZentaNia.Calculation;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Утилиты для создания строковых представлений
	/// </summary>
	public static class AmountTools
	{
		/// <summary>
		/// Создать строковое представление объёма
		/// </summary>
		/// <param name="wa">Объём трудозатрат</param>
		/// <param name="at">Тип значения</param>
		/// <returns>Строка</returns>
		public static string ToString(this WorkAmount wa, AmountType at)
		{
			// The "%%" placeholder in a resource pattern becomes "{0}", which receives the value
			// rounded by Round1. Work uses Hours; every other AmountType uses Tasks.
			return at == AmountType.Work ? 
				string.Format(RStrings.GetString(StringResource.HoursPattern).Replace("%%", "{0}"), wa.Hours.Round1()) :
				string.Format(RStrings.GetString(StringResource.TasksPattern).Replace("%%", "{0}"), wa.Tasks.Round1());
		}
	}
}
