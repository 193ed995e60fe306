/*
 * Code-behind for a user control that exposes an integer ScaleIndex dependency property, so the
 * value can be bound and set from markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements
{
    public partial class ZoomSwitcher : UserControl
    {
        /// <summary>
        /// Empty metadata registers no change callback, and ScaleIndex reads 0 until something sets
        /// it.
        /// </summary>
        public static readonly DependencyProperty ScaleIndexProperty =
            DependencyProperty.Register("ScaleIndex", typeof(int), typeof(ZoomSwitcher), new PropertyMetadata());

        public int ScaleIndex
        {
            get { return (int) GetValue(ScaleIndexProperty); }
            set { SetValue(ScaleIndexProperty, value); }
        }

        public ZoomSwitcher()
        {
            InitializeComponent();
        }
    }
}
