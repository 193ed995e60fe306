using System;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Controls
{
    public class FixedWidthColumn : GridViewColumn
    {
        #region FixedWidth Property.

        /// <summary>
        /// A NaN default means that the Width coercion below yields NaN, which is the auto width of
        /// a GridViewColumn.
        /// </summary>
        public static readonly DependencyProperty FixedWidthProperty;

        /// <summary>
        /// Gets or sets fixed width of this column.
        /// </summary>
        public double FixedWidth
        {
            get
            {
                return (double)GetValue(FixedWidthProperty);
            }
            set
            {
                SetValue(FixedWidthProperty, value);
            }
        }

        #endregion // FixedWidth Property.

        #region Construction.

        /// <summary>
        /// FixedWidthColumn's Static constructor.
        /// </summary>
        static FixedWidthColumn()
        {
            // FixedWidth property.
            FixedWidthProperty = DependencyProperty.Register("FixedWidth", typeof(double), typeof(FixedWidthColumn),
                    new FrameworkPropertyMetadata(Double.NaN,
                        new PropertyChangedCallback(OnFixedWidthChanged)));

            // Override the Width property.
            // Here we use callbacks to provide "soft" update to the new value.
            // "Soft" means we won't wipe out the binding assigned to a property.
            WidthProperty.OverrideMetadata(typeof(FixedWidthColumn),
                new FrameworkPropertyMetadata(null,
                    new CoerceValueCallback(OnCoerceWidth)));
        }

        /// <summary>
        /// Coerce the column's width to fixed width.
        /// </summary>
        /// <param name="o">Dependency object.</param>
        /// <param name="baseValue">Base value.</param>
        /// <returns>Value to coerce to.</returns>
        private static object OnCoerceWidth(DependencyObject o, object baseValue)
        {
            FixedWidthColumn c = o as FixedWidthColumn;

            if (c != null)
            {
                // Every requested width, including a width the user drags, is replaced by
                // FixedWidth, so the column cannot be resized.
                return c.FixedWidth;
            }
            else
            {
                return 0d;
            }
        }

        #endregion // Construction.

        /// <summary>
        /// Invoked when FixedWidth property has been changed.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        /// <param name="e">Event args.</param>
        private static void OnFixedWidthChanged(DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            FixedWidthColumn c = o as FixedWidthColumn;

            if (c != null)
            {
                // Coercion runs again so that a new FixedWidth takes effect without touching
                // Width's own value or its binding.
                c.CoerceValue(WidthProperty);
            }
        }
    }
}
