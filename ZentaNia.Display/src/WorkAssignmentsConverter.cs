using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Отображает приложения ресурсов к работе
	/// </summary>
	public class WorkAssignmentsConverter : ZentaNia.Core.UniConverter
	{
		/// <summary>
		/// Ключ группировки занятости по ресурсу
		/// </summary>
		class AssignmentKey
		{
			/// <summary>
			/// A null Employee collects every employment with no worker, or with an inactive worker
			/// when those are hidden, into one group.
			/// </summary>
			public Worker Employee { get; set; }

			public override int GetHashCode() {
				if (Employee != null) {
					return Employee.GetHashCode();
				}
				return 0;
			}

			public override bool Equals(object obj) {
				var other = obj as AssignmentKey;
				if (other == null) {
					return false;
				}
				return Equals(Employee, other.Employee);
			}
		}

		/// <summary>
		/// Returns a new key per call, so grouping depends on the Equals and GetHashCode overrides
		/// above.
		/// </summary>
		AssignmentKey GetKey(Employment e, bool isShowInactiveWorkers)
		{
			Worker employee = null;
			if (e.Employee != null) {
				if (isShowInactiveWorkers || e.Employee.IsActive()) {
					employee = e.Employee;
				}
			}

			return new AssignmentKey 
			{
				Employee = employee
			};
		}

		WorkPartAssignment CreateAssignment(Worker worker, WorkPart wp, IEnumerable<Employment> emps) {
			// Aggregate without a seed throws on an empty sequence; GroupBy never yields an empty
			// group, so each call gets at least one employment.
			var range = emps.Select(e => e.Range).Aggregate((x, y) => DaysRange.Union(x, y));
			return new WorkPartAssignment(worker, wp, range, emps.Select(e => e.Amount).Sum());
		}

		/// <summary>
		/// Возвращает приложения ресурсов для задачи
		/// </summary>
		public IEnumerable<WorkPartAssignment> GetAssignments(WorkPart wp, EmploymentsModel emps, bool isShowInactiveWorkers) {
			var asses = wp.Employments.GroupBy(e => GetKey(e, isShowInactiveWorkers));
			// The result is materialised so the grouping and ordering run once per call, not on
			// every enumeration by the view.
			return asses.Select(g => CreateAssignment(g.Key.Employee, wp, g))
				.OrderBy(asn => asn)
				.ToList();
		}

        /// <summary>
        /// Рассчитывает процент ресурсов в работе по сравнению с другими ресурсами
        /// </summary>
        /// <param name="totalAmount">Ресурсов всего</param>
        /// <param name="partAmount">в данной работе</param>
        /// <param name="calcMode">Режим расчетов</param>
        /// <returns>часть от целого в %</returns>
		public string AmountPercent(WorkAmount totalAmount, WorkAmount partAmount, Calculation.AmountType calcMode) {
			Rational numbTotal = totalAmount.ToRational(calcMode);
			Rational numbPart = partAmount.ToRational(calcMode);
			// A zero total gives 0 instead of dividing by zero; otherwise the share is rounded by
			// Round1, e.g. part 1 of total 3 gives 33.3.
			double persents = numbTotal.IsZero ? 0d : Calculation.Numbers.Round1(numbPart * 100 / numbTotal);
			return persents.ToString();
		}

		/// <summary>
		/// Преобразует рабочие дни в задаче в строку
		/// </summary>
		/// <param name="range">Диапазон дат</param>
		/// <param name="calendar">Календарь</param>
		public string DaysLength(DaysRange range, Model.WorkingCalendar calendar, Core.FormatNumberStringConverter formatter) {
			int count = range.WorkDaysCount(calendar);
			return formatter.GetString(count);
		}

		/// <summary>
		/// Обслуживает другие сценарии
		/// </summary>
		public override object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// With no converter parameter the call defaults to GetAssignments.
			return base.Convert(values, targetType, parameter ?? "GetAssignments", culture);
		}
	}
}
