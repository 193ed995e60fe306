/*
 * A tree of milestones and their works in which a work can be dragged onto a milestone to reassign
 * it. A press on a work arms the drag, and mouse moves with the left button held are counted until
 * a threshold starts DoDragDrop. The drop target's milestone then becomes the work's milestone.
 * The dragged work is kept in a field shared by the handlers rather than carried in the drag data.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Views
{
   /// <summary>
   /// Interaction logic for WorksAndMilestonesTree.xaml
   /// </summary>
   public partial class WorksAndMilestonesTree : UserControl
   {
      public static readonly DependencyProperty MilestonesProperty = DependencyProperty.Register("Milestones", typeof (IReadOnlyCollection<MilestoneDiagram>), typeof (WorksAndMilestonesTree));

      private bool _mousePressedOnSource;
      private int _moveDelta;
      private WorkPart _movingWork;

      public IReadOnlyCollection<MilestoneDiagram> Milestones
      {
         get { return (IReadOnlyCollection<MilestoneDiagram>)GetValue(MilestonesProperty); }
         set { SetValue(MilestonesProperty, value); }
      }

      public WorksAndMilestonesTree()
      {
         InitializeComponent();
      }

      private void WorkBorder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         _mousePressedOnSource = true;
         _moveDelta = 0;
         _movingWork = null;
      }

      private void WorkBorder_PreviewMouseMove(object sender, MouseEventArgs e)
      {
         if (_mousePressedOnSource && e.LeftButton == MouseButtonState.Pressed)
         {
            // Post-increment means the seventh move event starts the drag (counts 0 to 5 fail, 6 >
            // 5 passes). Clearing the flag keeps one press from starting a second drag.
            if (_moveDelta++ > 5)
            {
               _mousePressedOnSource = false;
               _movingWork = (sender as FrameworkElement).DataContext as WorkPart;
               DragDrop.DoDragDrop(sender as FrameworkElement, 0, DragDropEffects.Move);
            }
         }
      }

      private void MilestoneBorder_Drop(object sender, DragEventArgs e)
      {
         var border = sender as Border;
         var milestone = (border.DataContext as MilestoneDiagram).Milestone;
         Contract.IsNotNull(milestone);
         Contract.IsNotNull(_movingWork);
         // Assigns only when the target milestone differs from the work's current one.
         if (!_movingWork.Milestone.Equals(milestone))
            _movingWork.Milestone = milestone;
      }
   }
}
