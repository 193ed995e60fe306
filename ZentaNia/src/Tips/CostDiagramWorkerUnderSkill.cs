/*
 * Worker tooltip under a skill group. It carries the skill text, plus HasSkill to flag whether it
 * applies, beside the usual completion, date and forecast fields.
 */
namespace ZentaNia.Tips
{
	public class CostDiagramWorkerUnderSkill
	{
		public string Skill { get; set; }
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
		public bool HasSkill { get; set; }
	}
}
