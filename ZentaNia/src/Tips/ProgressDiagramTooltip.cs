/*
 * Progress tooltip data; IsProgressStateNorm is computed from ProgressState, so it changes
 * whenever that property is set.
 */
using ZentaNia.Core;
using ZentaNia.Diagrams;

namespace ZentaNia.Tips
{
	public class ProgressDiagramTooltip
	{
		public string TypeName { get; set; }
		public string Title { get; set; }
		public string DaysCount { get; set; }
		public string DaysWord { get; set; }
		public ProgressStates ProgressState { get; set; }
		public bool IsProgressStateNorm { get { return ProgressState == ProgressStates.Norm; } }
		public bool IsDative { get; set; }
	}
}
