/*
 * Lazily created shared converter whose helpers turn display state into values for the diagram
 * view: a header text, a smoothing amount taken from a width, a worker list and a cost diagram
 * source.
 */
namespace ZentaNia.Views
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Core;
	using Diagrams;
	using Display;
	using Model;

	public class DiagramViewConverter : UniConverter
	{
		private static DiagramViewConverter _instance;

		public static DiagramViewConverter Instance
		{
			get { return _instance ?? (_instance = new DiagramViewConverter()); }
		}


		/// <summary>
		/// A null group gives an empty header. A cost header names the parent of an item below
		/// level 1; otherwise it uses the first comma-separated part of the group name in lower
		/// case, so "Alpha, Beta" gives "alpha".
		/// </summary>
		public string GetHeader(GroupingType currentGroup, DiagramTypes diagramType, NavigationItem currentItem)
		{
			if (currentGroup == null) return String.Empty;
			if (diagramType == DiagramTypes.Cost)
			{
				if (currentItem != null && currentItem.Level > 1)
					return String.Format(StringTable.DiagramHeaderCostWorker, currentItem.Parent.Name);
				else
				{
					string[] firstPrj = currentGroup.Name.Split(',');
					Contract.IsTrue(firstPrj.Length > 0);
					return String.Format(StringTable.DiagramHeaderCostProject, firstPrj[0].ToLower());
				}
			}
			if (diagramType == DiagramTypes.Progress)
				return StringTable.DiagramTypeProgress;
			if (diagramType == DiagramTypes.Workload)
				return StringTable.DiagramTypeWorkload;

			return String.Empty;
		}

		/// <summary>
		/// The input is rounded first with banker's rounding, so 4.6 becomes 5 and gives 10, while
		/// 4.5 becomes 4 and gives 20. Larger widths give less smoothing, down to 0 from 40.
		/// </summary>
		public int GetSmoothing(double dw)
		{
			dw = Math.Round(dw);
			if (dw < 1) return 35;
			if (dw < 5) return 20;
			if (dw < 10) return 10;
			if (dw < 20) return 7;
			if (dw < 40) return 3;
			return 0;
		}

		/// <summary>
		/// Returns null for no items, or when any item is deeper than level 1. Otherwise it gives
		/// the employees of all items, with duplicates removed.
		/// </summary>
		public IEnumerable<Worker> GetWorkersOf(IEnumerable<NavigationItem> items, bool IsShowInactiveWorkers)
		{
			if (items == null || !items.Any()) return null;
			int lvl = items.Max(i => i.Level);
			if (lvl > 1) return null;
			return items.SelectMany(i => EmployeeEnumerator.GetEmployees(i, IsShowInactiveWorkers)).Distinct().ToList();
		}


		#region Create diagramm source

		public CostDiagramSource GetCostDiagramSource(ObjectsDisplayData odd)
		{
			if (odd == null) return null;
			return new CostDiagramSource(odd);
		}

		#endregion
	}
}
