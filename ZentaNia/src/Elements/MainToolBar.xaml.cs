/*
 * A WPF toolbar control that exposes a demo-version flag as a bindable dependency property and
 * turns mouse-wheel motion into horizontal scrolling of its TBScroller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace ZentaNia.Elements
{
    /// <summary>
    /// Interaction logic for MainToolBar.xaml
    /// </summary>
    public partial class MainToolBar : UserControl
    {
        /// <summary>
        /// The default of false keeps the flag off until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty IsDemoVersionProperty = DependencyProperty.Register("IsDemoVersion", typeof(bool), typeof(MainToolBar),
            new PropertyMetadata(false));

        public bool IsDemoVersion
        {
            get { return (bool)GetValue(IsDemoVersionProperty); }
            set { SetValue(IsDemoVersionProperty, value); }
        }

        public MainToolBar()
        {
            InitializeComponent();
        }

        void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue;
        }

        void UserControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Subtracting the delta makes a forward wheel turn scroll left: a delta of 120 at
            // offset 300 moves the offset to 180.
            TBScroller.ScrollToHorizontalOffset(TBScroller.HorizontalOffset - e.Delta);
        }
    }
}
