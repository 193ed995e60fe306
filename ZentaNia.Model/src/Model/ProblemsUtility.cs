/*
 * Builds the list of diagnostic problems for an employment model and orders them by urgency. Every
 * class in this assembly marked with ProblemFactoryAttribute is created once and cached, and each
 * one generates its problems. FilterAndSort matches each problem to the option for its type and
 * sorts the problems it keeps by how near to today they fall, then by the option's order. Each
 * problem it keeps is rebuilt with its day ranges cut to that option's window around today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPMObjects;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{

	/// <summary>
	/// Методы расширения для эффективного распределения проблем.
	/// </summary>
	public static class ProblemsUtility
	{
		#region Generation

		/// <summary>
		/// Объединил их все вместе чтобы рационально разместить данные и устранить дублирование кода.
		/// </summary>
		/// <param name="emps">Данные о нагрузке сотрудника.</param>
		/// <param name="factories">Список фабрик создания диагностических сообщений.</param>
		/// <param name="includeInactivePropjects">Включать в диагностику завершённые проекты.</param>
		/// <param name="today">Текущий день</param>
		/// <param name="options">Опции диагностики</param>
		/// <returns>Список проблемных ситуаций, начиная с самых важных.</returns>
		public static IEnumerable<Problem> EnumerateProblems(this EmploymentsModel emps, IEnumerable<ProblemFactory> factories, bool includeInactivePropjects, bool includeInactiveEmployees, DateTime today, IDictionary<ProblemType, ProblemDiagnosticOption> options)
		{
			#region Contracts
			Contract.IsNotNull(emps);
			Contract.IsNotNull(factories);
			Contract.IsNotNull(options);
			// There must be exactly one option for each type that the factories support.
			Contract.AreEqual(options.Count, AllTypes.Count());
			#endregion

			IEnumerable<Problem> allProblems = factories.SelectMany(x => x.Generate(emps, includeInactivePropjects, includeInactiveEmployees, today, emps.Model.Options.CalculationMode));
			return FilterAndSort(today, options, allProblems);
		}

		public static IEnumerable<Problem> FilterAndSort(DateTime today, IDictionary<ProblemType, ProblemDiagnosticOption> options, IEnumerable<Problem> allProblems)
		{
			// The join is an inner join, so a problem whose type has no option is dropped without
			// notice.
			var problemsWithOptions = allProblems.Join(options, p => p.Type, o => o.Key, (p, o) => new { Problem = p, Option = o.Value, Interval = GetInterval(p, today) });
			// A problem is kept only when its distance interval is no wider than the configured
			// one under the enum's ordering, and its type is not switched off with Never.
			var result = from x in problemsWithOptions
						 where x.Interval <= x.Option.Interval && x.Option.Interval != ProblemDiagnosticInterval.Never
						 orderby x.Interval, x.Option.Order
						 select CropInterval(x.Problem, x.Option.Interval, today);
			// The query runs lazily, so every time it is enumerated it builds new cropped Problem
			// objects.
			return result;
		}

		private static Problem CropInterval(Problem problem, ProblemDiagnosticInterval ival, DateTime today)
		{
			var newRange = CreateRange(today, ival);
			// Ranges that fall outside the window are removed, so a problem can end up with no
			// ranges at all.
			var cropped = from r in problem.Ranges
						  select DaysRange.Intersect(r, newRange) into ir
						  where ir.Length > 0
						  select ir;
			return new Problem(problem.Type, problem.Description, cropped.ToList(), problem.Project, problem.Milestone, problem.Employee, problem.WorkPart);
		}

		private static DaysRange CreateRange(DateTime today, ProblemDiagnosticInterval pdi)
		{
			switch (pdi)
			{
				case ProblemDiagnosticInterval.Never:
					return new DaysRange();
				case ProblemDiagnosticInterval.TwoWeeks:
					// This is a 28-day window centred on today.
					return new DaysRange(today.AddDays(-14), today.AddDays(14));
				case ProblemDiagnosticInterval.OneMonth:
					return new DaysRange(today.AddMonths(-1), today.AddMonths(1));
				case ProblemDiagnosticInterval.ThreeMonth:
					return new DaysRange(today.AddMonths(-3), today.AddMonths(3));
				case ProblemDiagnosticInterval.Unlimited:
					return new DaysRange(DateTime.MinValue, DateTime.MaxValue);
				default:
					return new DaysRange(DateTime.MinValue, DateTime.MaxValue);
			}
		}

		private static ProblemDiagnosticInterval GetInterval(Problem p, DateTime today)
		{
			// A type that does not allow distance always counts as TwoWeeks, so any option other
			// than Never keeps it.
			if (p.Type.AllowDistance)
			{
				// The nearest range decides the interval. The problem must have at least one
				// range, because Min on an empty sequence throws.
				var minDistance = p.Ranges.Select(r => p.Type.RangeTo(today, r).Length).Min();
				return Days2Interval(minDistance);
			}
			else
				return ProblemDiagnosticInterval.TwoWeeks;
		}

		private static ProblemDiagnosticInterval Days2Interval(int days)
		{
			// For example, 14 days gives TwoWeeks, 20 days gives OneMonth and 93 days gives
			// Unlimited.
			if (days <= 14)
				return ProblemDiagnosticInterval.TwoWeeks;
			else if (days <= 31)
				return ProblemDiagnosticInterval.OneMonth;
			else if (days <= 92)
				return ProblemDiagnosticInterval.ThreeMonth;
			else
				return ProblemDiagnosticInterval.Unlimited;
		}
		#endregion

		#region Factories
		public static IEnumerable<ProblemFactory> AllFactories
		{
			get
			{
				// Each marked type must derive from ProblemFactory and have a public parameterless
				// constructor.
				return _allFactories
					?? (_allFactories = System.Reflection.Assembly.GetExecutingAssembly()
					.GetTypes()
						.Where(t => t.GetCustomAttributes(false).OfType<ProblemFactoryAttribute>().Any())
						.Select(x => x.GetConstructor(new Type[0]).Invoke(new object[0]))
						.Cast<ProblemFactory>().ToList());
			}
		}
		#endregion

		public static IEnumerable<ProblemType> AllTypes
		{
			get
			{
				// This is worked out again on each enumeration, so a duplicate type from two
				// factories counts twice.
				return AllFactories.SelectMany(f => f.SupportedTypes);
			}
		}

		#region Fields
		static IEnumerable<ProblemFactory> _allFactories;
		#endregion
	}
}
