using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using ZentaNia.Display;
using ZentaNia.Views;

namespace ZentaNia.Diagrams
{
    /// <summary>
    /// The cost diagram: the items of the current level stacked as areas over the timeline
    /// (CostDiagramConverter.BuildContent), with the norm line and the value grid.
    /// </summary>
    public partial class CostDiagram2 : UserControl
    {
        public static readonly DependencyProperty LeftDateProperty = DependencyProperty.Register("LeftDate", typeof(DateTime), typeof(CostDiagram2), new PropertyMetadata(DateTime.Today));
        public DateTime LeftDate
        {
            get => (DateTime)GetValue(LeftDateProperty);
            set => SetValue(LeftDateProperty, value);
        }

        public static readonly DependencyProperty DayWidthProperty = DependencyProperty.Register("DayWidth", typeof(double), typeof(CostDiagram2), new PropertyMetadata(10.0)); // 10px/day
        public double DayWidth
        {
            get => (double)GetValue(DayWidthProperty);
            set => SetValue(DayWidthProperty, value);
        }

        public static readonly DependencyProperty DiagramSourceProperty = DependencyProperty.Register("DiagramSource", typeof(CostDiagramSource), typeof(CostDiagram2));
        public CostDiagramSource DiagramSource
        {
            get => (CostDiagramSource)GetValue(DiagramSourceProperty);
            set => SetValue(DiagramSourceProperty, value);
        }

        public CostDiagram2()
        {
            InitializeComponent();
            // The source follows the DataContext, an ObjectsDisplayData.
            SetBinding(DiagramSourceProperty, new Binding { Converter = DiagramViewConverter.Instance, ConverterParameter = "GetCostDiagramSource" });
        }

        /// <summary>
        /// An area shows the tooltip of the navigation item in its Tag.
        /// </summary>
        internal void AdviseMouseEvents(Shape area)
        {
            area.MouseEnter += Area_MouseEnter;
        }

        private void Area_MouseEnter(object sender, MouseEventArgs e)
        {
            var area = (Shape)sender;
            area.ToolTip = PieDiagramToolTipBuilder2.GetTooltip(area.Tag as NavigationItem, this);
        }
    }
}
