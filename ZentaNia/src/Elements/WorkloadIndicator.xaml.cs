/*
 * User control that carries one integer Workload value as a dependency property, so markup
 * bindings and styles can set it; it starts at zero.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements
{
    public partial class WorkloadIndicator : UserControl
    {
        private static DependencyProperty WorkloadProperty =
            DependencyProperty.Register("Workload", typeof(int), typeof(WorkloadIndicator), new PropertyMetadata(default(int)));

        public WorkloadIndicator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Bindings and styles call GetValue and SetValue directly, so any logic added to this
        /// wrapper would be skipped for them.
        /// </summary>
        public int Workload
        {
            get { return (int)GetValue(WorkloadProperty); }
            set { SetValue(WorkloadProperty, value); }
        }
    }
}
