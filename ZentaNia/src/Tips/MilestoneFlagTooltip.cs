/*
 * Milestone flag tooltip data: name, percent and state as text, plus a red flag.
 */
namespace ZentaNia.Tips
{
	public class MilestoneFlagTooltip
	{
		public string Name { get; set; }
		public string PercentValue { get; set; }
		public string State { get; set; }
		public string StateDescription { get; set; }
		public bool IsStateRed { get; set; }
	}
}
