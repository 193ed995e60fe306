/*
 * Formats work amounts, project headers and dates as text for the properties panels, choosing
 * hours or tasks by the calculation mode. The amount formatter rounds completed and total work,
 * shows the percentage and, in hours mode, appends a second line with the same figures in tasks.
 */
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using System;
using System.Linq;
using System.Windows;


namespace ZentaNia.Views
{
	public class PropertiesFormatConverter : UniConverter
	{
		public string FormatProjectWorksHeader(AmountType mode, EmploymentsModel emps, Project prj, string hours, string tasks, string Employees)
		{
			if (emps == null || prj == null)
				return string.Empty;

			ProjectEmploymentsModel pemps = emps.GetProjectData(prj);

			if (pemps == null)
				return string.Empty;

			// Produces e.g. "40 hours, 3 employees": the amount and its unit follow the mode,
			// while the employee count always comes from the project's employments.
			return string.Format("{0} {1}, {2} {3}", mode == AmountType.Hours ? pemps.TotalAmount.Hours : pemps.TotalAmount.Tasks, mode == AmountType.Hours ? hours : tasks, pemps.Employees.Count(), Employees);
		}

		public string FormatWorkAmount(WorkAmount CompletedWork, WorkAmount TotalWork, AmountType calcMode, FormatNumberStringConverter numberHoursConverter, FormatNumberStringConverter numberTasksConverter)
		{
			// The int cast truncates, so 99.7 percent shows as 99.
			int percent = (int)CompletedWork.PercentOf(TotalWork, calcMode);
			// The string table marks the first number slot with %%, which is turned into {0} for
			// string.Format.
			string format = (calcMode == AmountType.Hours ? StringTable.WorkAmountHoursFormat : StringTable.WorkAmountTasksFormat).Replace("%%","{0}");
			FormatNumberStringConverter fmtConv = calcMode == AmountType.Hours ? numberHoursConverter : numberTasksConverter;
			int fract = 1;
			double workCompleted = CompletedWork.ToRational(calcMode).RoundN(fract);
			double workTotal = TotalWork.ToRational(calcMode).RoundN(fract);

			// Below 100 percent, decimals are added, up to seven, until the rounded completed
			// amount differs from the total; 9.96 of 10 rounds to 10.0 at one decimal, so two
			// decimals are used and 9.96 is shown.
			if (percent < 100)
				for (; workCompleted == workTotal && fract <= 6; fract++, workCompleted = CompletedWork.ToRational(calcMode).RoundN(fract)) ;

			string result = string.Format(format, fmtConv.GetStringFromDouble(workCompleted, fract), workTotal, percent);

			if (calcMode == AmountType.Hours)
				result += "\n" + FormatWorkAmount(CompletedWork, TotalWork, AmountType.Tasks, numberHoursConverter, numberTasksConverter);

			return result;
		}

		public string FormatTotalAmount(WorkAmount totalAmount, AmountType calcMode, FormatNumberStringConverter numberHoursConverter, FormatNumberStringConverter numberTasksConverter)
		{
			Contract.AllIsNotNull(numberHoursConverter, numberTasksConverter);

			FormatNumberStringConverter fmtConv = calcMode == AmountType.Hours ? numberHoursConverter : numberTasksConverter;
			// Both converters are checked because either may be chosen; the amount is rounded with
			// Round1 before formatting.
			return fmtConv.GetStringFromDouble(totalAmount.ToRational(calcMode).Round1());
		}

		public string DateInBraces(DateTime? src)
		{
			if (!src.HasValue)
				return string.Empty;
			// A null date gives an empty string; otherwise the current culture's short date is
			// wrapped in parentheses.
			return string.Format("({0})", src.Value.ToShortDateString());
		}
	}
}
