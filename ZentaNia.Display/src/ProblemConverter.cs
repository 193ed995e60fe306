using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Работа с конвертацией проблем в UI
	/// </summary>
	public class ProblemConverter : ZentaNia.Core.UniConverter
	{
		/// <summary>
		/// Фильтрует проблемы исключая глобальные
		/// </summary>
		public IEnumerable<Problem> FilterProblems(IEnumerable<Problem> allProblems) {
			if (allProblems == null) {
				return new Problem[] {};
			}

			// Problems with neither a project nor an employee count as global and are dropped.
			return allProblems.Where(p => p.Project != null || p.Employee != null);
		}

		/// <summary>
		/// Выбирает проблемы относящиеся к данному узлу и всем его дочерним операциям
		/// </summary>
		public IEnumerable<Problem> GetNodeProblems(IEnumerable<Problem> allProblems, NavigationItem item) {
			if (allProblems == null) {
				return new Problem[] {};
			}

			if (item == null) {
				// With no selected node every problem is returned unfiltered.
				return allProblems;
			}

			return ProblemEnumerator.GetProblems(allProblems, item);
		}
	}
}
