/*
 * Builds a margin of left height−14, right −width, bottom −10; width 200 and height 30 give (16,
 * 0, −200, −10).
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using ZentaNia.Core;
using System.Windows;

namespace ZentaNia.Controls
{
	public class GroupPanelConverter : UniConverter
	{
		public Thickness GetHideHeaderBlockMargin(double actualWidth, double actualHeight)
		{
			return new Thickness(
				actualHeight - 14, 
				0,
				-actualWidth,
				-10);
		}
    }
}
