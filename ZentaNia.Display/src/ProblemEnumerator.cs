using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Выбирает из проблем проекта проблемы, относящиеся к данному узлу
	/// </summary>
	public class ProblemEnumerator : INavigationNodeVisitor 
	{
		/// <summary>
		/// Создает экземпляр объекта и возвращает список проблем, относящихся к данному узлу
		/// </summary>
		/// <param name="allProblems">Все проблемы проекта</param>
		/// <param name="item">Узел</param>
		/// <returns>Список проблем, относящихся к данному узлу</returns>
		public static IEnumerable<Problem> GetProblems(IEnumerable<Problem> allProblems, NavigationItem item) {
			Contract.IsNotNull(allProblems);
			Contract.IsNotNull(item);

			// The problem list is kept in a static field that Accept reads, so concurrent calls on
			// different threads would overwrite each other's list.
			_allProblems = allProblems;
			// Accept returns object; each Visit handler here yields an IEnumerable of Problem,
			// which makes the cast hold.
			return (IEnumerable<Problem>) item.Accept(_me);
		}

		#region Реализация INavigationNodeVisitor

		static ProblemEnumerator _me = new ProblemEnumerator();
		/// <summary>Список проблем проекта</summary>
		static IEnumerable<Problem> _allProblems = null;
 
		/// <summary>Реализует паттерн Посетитель. Выбирает проблемы ресурса</summary>
		public object Visit(EmployeeNavigationItem employeeNavigationItem) {
			// The filters are lazy and read the static list at enumeration time, so a later
			// GetProblems call changes what an earlier, not yet enumerated result returns.
			return _allProblems.Where(p => employeeNavigationItem.Employee.Equals(p.Employee));
		}

		/// <summary>Реализует паттерн Посетитель. Выбирает проблемы проекта</summary>
		public object Visit(ProjectNavigationItem projectNavigationItem) {
			return _allProblems.Where(p => projectNavigationItem.Project.Equals(p.Project));
		}

		/// <summary>Реализует паттерн Посетитель.</summary>
		public object Visit(GroupingType groupingType) { throw new System.NotSupportedException(); }

		/// <summary>Реализует паттерн Посетитель.</summary>
		public object Visit(NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem) { throw new System.NotSupportedException(); }

		/// <summary>Реализует паттерн Посетитель. Выбирает проблемы разделителя</summary>
		public object Visit(SeparatorNavigationItem separatorNavigationItem) {
			// A separator has no problems of its own.
			return System.Linq.Enumerable.Empty<Problem>();
		}

		/// <summary>Реализует паттерн Посетитель. Выбирает проблемы задачи</summary>
		public object Visit(WorkPartNavigationItem workPartNavigationItem) {
			return _allProblems.Where(p => workPartNavigationItem.Work.Equals(p.WorkPart));
		}

		/// <summary>Реализует паттерн Посетитель. Выбирает проблемы вехи</summary>
		public object Visit(MilestoneNavigationItem milestoneNavigationItem) {
			return _allProblems.Where(p => milestoneNavigationItem.MileStone.Equals(p.Milestone));
		}

		#endregion
	}
}
