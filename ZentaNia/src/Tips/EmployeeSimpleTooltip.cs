/*
 * Simple tooltip data: a name with a project list as text.
 */
namespace ZentaNia.Tips
{
	public class EmployeeSimpleTooltip
	{
		public string Name { get; set; }
		public string ProjectList { get; set; }
	}
}
