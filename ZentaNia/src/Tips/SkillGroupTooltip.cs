/*
 * Tooltip data holding a count and text; the subclass adds a skill name.
 */
namespace ZentaNia.Tips
{
	public class NoSkillGroupTooltip
	{
		public int Count { get; set; }
		public string empCase { get; set; }

	}
	public class SkillGroupTooltip : NoSkillGroupTooltip
	{
		public string SkillName { get; set; }
	}
}
