using System;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Controls
{
    public class RangeWidthColumn : GridViewColumn
    {
        #region MinWidth and MaxWidth Properties.

        public static readonly DependencyProperty MinWidthProperty;
        public static readonly DependencyProperty MaxWidthProperty;

        /// <summary>
        /// Gets or sets minimal width of this column.
        /// </summary>
        public double MinWidth
        {
            get
            {
                return (double)GetValue(MinWidthProperty);
            }
            set
            {
                SetValue(MinWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets maximal width of this column.
        /// </summary>
        public double MaxWidth
        {
            get
            {
                return (double)GetValue(MaxWidthProperty);
            }
            set
            {
                SetValue(MaxWidthProperty, value);
            }
        }

        #endregion // MinWidth and MaxWidth Properties.

        #region Construction.

        /// <summary>
        /// RangeWidthColumn's Static constructor.
        /// </summary>
        static RangeWidthColumn()
        {
            // Both bounds default to NaN, which means the bound is not applied.
            MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(RangeWidthColumn),
                    new FrameworkPropertyMetadata(Double.NaN,
                        new PropertyChangedCallback(OnMinWidthChanged)));

            MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(RangeWidthColumn),
                    new FrameworkPropertyMetadata(Double.NaN,
                        new PropertyChangedCallback(OnMaxWidthChanged)));

            WidthProperty.OverrideMetadata(typeof(RangeWidthColumn),
                new FrameworkPropertyMetadata(null,
                    new CoerceValueCallback(OnCoerceWidth)));
        }

        /// <summary>
        /// Coerce the column's width into the range between minimal and maximal width.
        /// </summary>
        /// <param name="o">Dependency object.</param>
        /// <param name="baseValue">Base value.</param>
        /// <returns>Value to coerce to.</returns>
        private static object OnCoerceWidth(DependencyObject o, object baseValue)
        {
            RangeWidthColumn c = o as RangeWidthColumn;

            if (c == null)
            {
                return baseValue;
            }

            // The minimum is checked first, so when Min is greater than Max the result is Min. For
            // example, with Min 100 and Max 50, a width of 70 becomes 100.
            if (!Double.IsNaN(c.MinWidth) && (double)baseValue < c.MinWidth)
            {
                return c.MinWidth;
            }

            // Auto width is NaN, and any comparison with NaN is false, so it passes through both
            // bounds unchanged.
            if (!Double.IsNaN(c.MaxWidth) && (double)baseValue > c.MaxWidth)
            {
                return c.MaxWidth;
            }

            return baseValue;
        }

        #endregion // Construction.

        /// <summary>
        /// Invoked when MinWidth property has been changed.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        /// <param name="e">Event args.</param>
        private static void OnMinWidthChanged(DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            RangeWidthColumn c = o as RangeWidthColumn;

            if (c != null)
            {
                // A new bound is applied right away by coercing the current Width again, which
                // keeps its base value and any binding.
                c.CoerceValue(WidthProperty);
            }
        }

        /// <summary>
        /// Invoked when MaxWidth property has been changed.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        /// <param name="e">Event args.</param>
        private static void OnMaxWidthChanged(DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            RangeWidthColumn c = o as RangeWidthColumn;

            if (c != null)
            {
                c.CoerceValue(WidthProperty);
            }
        }
    }
}
