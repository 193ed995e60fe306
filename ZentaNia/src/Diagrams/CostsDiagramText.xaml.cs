/*
 * Lays out up to three title lines (top, main inside a border, sub) on a canvas at a given offset
 * and centres each one horizontally. The constructor fills the texts, collapses any part whose
 * text is null or empty, and measures the parts. It then binds each part's Canvas.Left through
 * ControlLeftConverter, using the part's measured width and the canvas width.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using ZentaNia.Core;
using ZentaNia.Elements;
using System.Globalization;


namespace ZentaNia.Diagrams
{
    public partial class CostsDiagramText : UserControl
    {
        public string SubTitle
        {
            get
            {
                return TextBlockSubTitle.Text;
            }
            set
            {
                TextBlockSubTitle.Text = value;
            }
        }

        public string MainTitle
        {
            get
            {
                return TextBlockMainTitle.Text;
            }
            set
            {
                TextBlockMainTitle.Text = value;
            }
        }

        public string TopTitle
        {
            get
            {
                return TextBlockTopTitle.Text;
            }
            set
            {
                TextBlockTopTitle.Text = value;
            }
        }

        /// <summary>
        /// x and y become the control's left and top margin, while the right and bottom margins
        /// stay 0.
        /// </summary>
        public CostsDiagramText(double x,double y,string topTitle,string mainTitle,string subTitle)
        {
            InitializeComponent();

            this.MainTitle = mainTitle;
            this.SubTitle = subTitle;
            this.TopTitle = topTitle;

            this.Margin = new Thickness(x, y, 0, 0);

            // Only the main title hides its whole border; the other two hide the TextBlock itself.
            // A collapsed element measures to zero width.
            if (string.IsNullOrEmpty(mainTitle)) this.MainTitleBorder.Visibility = System.Windows.Visibility.Collapsed;
            if (string.IsNullOrEmpty(subTitle)) this.TextBlockSubTitle.Visibility = System.Windows.Visibility.Collapsed;
            if (string.IsNullOrEmpty(topTitle)) this.TextBlockTopTitle.Visibility = System.Windows.Visibility.Collapsed;

            // Measuring with an unbounded size fills DesiredSize with each text's natural width,
            // which the bindings below need before any layout pass has run.
            this.TextBlockMainTitle.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            this.TextBlockSubTitle.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            this.TextBlockTopTitle.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            this.MainTitleBorder.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            // Each binding's sources are plain double values read now, not property paths. The
            // left positions are therefore fixed at construction and do not follow later changes
            // to the texts or to canvas.Width.
            MultiBinding binding = new MultiBinding();
            binding.Converter = Singleton.GetInstance<ControlLeftConverter>();

            binding.Bindings.Add(new Binding() { Source = MainTitleBorder.DesiredSize.Width });
            binding.Bindings.Add(new Binding() { Source = this.canvas.Width });

            this.MainTitleBorder.SetBinding(Canvas.LeftProperty, binding);

            binding = new MultiBinding();
            binding.Converter = Singleton.GetInstance<ControlLeftConverter>();

            binding.Bindings.Add(new Binding() { Source = TextBlockTopTitle.DesiredSize.Width });
            binding.Bindings.Add(new Binding() { Source = this.canvas.Width });

            this.TextBlockTopTitle.SetBinding(Canvas.LeftProperty, binding);

            binding = new MultiBinding();
            binding.Converter = Singleton.GetInstance<ControlLeftConverter>();

            binding.Bindings.Add(new Binding() { Source = TextBlockSubTitle.DesiredSize.Width });
            binding.Bindings.Add(new Binding() { Source = this.canvas.Width });

            this.TextBlockSubTitle.SetBinding(Canvas.LeftProperty, binding);
        }
    }

    [AutoCreateSingleton]
    class ControlLeftConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns the left offset that centres an element in its container: a container of 200 and
        /// an element of 80 give (200 - 80) / 2 = 60, and a wider element gives a negative offset.
        /// Both values must be boxed doubles or the cast throws.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double elementWidth = (double)values[0];
            double containerWidth = (double)values[1];

            return ((containerWidth - elementWidth) / 2);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
