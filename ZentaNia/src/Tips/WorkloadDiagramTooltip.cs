/*
 * Workload tooltip data. The percent is shown either as a single value or as a min-max range, and
 * IsPercentRange selects between them. Days and a brush come alongside.
 */
using System;
using System.Windows.Media;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Tips
{
	public class WorkloadDiagramTooltip
	{
		public string TypeName { get; set; }
		public string Title { get; set; }
		public string Status { get; set; }
		public string PercentValue { get; set; }
		public string PercentMinValue { get; set; }
		public string PercentMaxValue { get; set; }
		public bool IsPercentRange
		{
			// Derived from PercentValue alone: null or "" gives true, while "40" gives false; the
			// min and max values are not checked.
			get { return string.IsNullOrEmpty(PercentValue); }
		}
		public DaysRange Range { get; set; }
		public Brush WorkloadBrush { get; set; }
		public bool IsStatusNorm { get; set; }
		public bool IsRangeOneDay { get; set; }
	}
}
