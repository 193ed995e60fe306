/*
 * Decides the visibility of the today marker from two margins.
 */
using System;
using System.Windows;

using ZentaNia.Core;

namespace ZentaNia.Views
{
    public class TimeLineViewConverter : UniConverter
    {
        public Visibility GetTodayMarkerVisibility(Thickness todayMargin, Thickness reportMargin)
        {
            // Visible only when the left offsets differ by more than 20; otherwise it is
            // collapsed.
            if (Math.Abs(todayMargin.Left - reportMargin.Left) > 20)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }
    }
}
