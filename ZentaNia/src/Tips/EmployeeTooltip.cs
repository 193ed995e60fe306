/*
 * Extends the simple employee tooltip with workload text fields and flags for red display and
 * wrong assignment.
 */
namespace ZentaNia.Tips
{
	public class EmployeeTooltip : EmployeeSimpleTooltip
	{
		public string WorkloadText { get; set; }
		public string WorkloadValue { get; set; }
		public string WorkloadDays { get; set; }
		public bool IsWorkloadRed { get; set; }
		public bool IsWrongAssignment { get; set; }
	}
}
