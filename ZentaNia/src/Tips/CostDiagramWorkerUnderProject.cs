/*
 * Same text and forecast flags as the over-project variant, without the project count and its
 * unit.
 */
namespace ZentaNia.Tips
{
	public class CostDiagramWorkerUnderProject
	{
		public string Name { get; set; }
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
