/*
 * A user control with a Count dependency property that defaults to 3; its CLR setter stores
 * negative values as 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements
{
   public partial class CircleCountIndicator : UserControl
   {
      private static DependencyProperty CountProperty = DependencyProperty.Register("Count", typeof (int), typeof (CircleCountIndicator), new PropertyMetadata(3));

      public CircleCountIndicator()
      {
         InitializeComponent();
      }

      public int Count
      {
         get => (int)GetValue(CountProperty);
         // For example, assigning -2 stores 0, while 4 is stored as 4.
         set => SetValue(CountProperty, System.Math.Max(0, value));
      }
   }
}
