/*
 * Contract for changing an item's day range or its height.
 */
using ZentaNia.Calculation;

namespace ZentaNia.Display
{
	public interface IManipulateStrategy
	{
		void ModifyRange(DaysRange newRange);
		void ModifyHeight(double newHeight);
	}
}
