/*
 * Property bag for a worker tooltip. Counts, values, units and dates are held as ready text, and
 * two flags mark whether a forecast is shown and shown red.
 */
namespace ZentaNia.Tips
{
	public class CostDiagramWorkerOverProject
	{
		public string Name { get; set; }
		public string ProjCount { get; set; }
		public string ProjCountUnit { get; set; }
		public string Completed { get; set; }
		public string CompletedUnit { get; set; }
		public string Total { get; set; }
		public string PercentValue { get; set; }
		public string DateBegin { get; set; }
		public string DateEnd { get; set; }
		public string DateEndForecast { get; set; }
		public bool NeedForecast { get; set; }
		public bool IsForecastRed { get; set; }
	}
}
