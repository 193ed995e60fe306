/*
 * Plain property bag holding a count with two text values.
 */
namespace ZentaNia.Tips
{
	public class CostDiagramActivity
	{
		public int childCount { get; set; }
		public string childText { get; set; }
		public string rangeText { get; set; }
	}
}
