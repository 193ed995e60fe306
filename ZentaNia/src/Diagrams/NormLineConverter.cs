using System;

namespace ZentaNia.Diagrams
{
	/// <summary>
	/// Converter to calculate coordinates from dates
	/// </summary>
	public class NormLineConverter : Core.UniConverter {
		/// <summary>
		/// Offset ends one line length before the first day, so the line is drawn to the left of
		/// that day. Example: dayWidth 10, firstDay three days after leftDate, lineLength 5 gives
		/// 25.
		/// </summary>
		public double GetLeftNormLineOffset(double lineLength, DateTime leftDate, DateTime firstDay, double dayWidth) {
			return dayWidth * (firstDay - leftDate).TotalDays - lineLength;
		}

		/// <summary>
		/// Calculate x-coordinate
		/// </summary>
		/// <param name="leftDate">leftmost visible date</param>
		/// <param name="lastDay">last day of the line</param>
		/// <param name="dayWidth">Width of day in pixels</param>
		public double GetRightNormLineOffset(DateTime leftDate, DateTime lastDay, double dayWidth) {
			// Adding one day covers the whole last day; the final 1 pixel keeps the line inside
			// it. Example: dayWidth 10, lastDay two days after leftDate gives 29.
			return dayWidth * (lastDay.AddDays(1) - leftDate).TotalDays - 1;
		}
	}
}
