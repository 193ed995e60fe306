using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using ZentaNia.Elements;
using ZentaNia.Model;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Views
{
  public partial class DeleteMilestoneDialog : Window
  {
    public Milestone MileStone { get; private set; }
    UndoManager undoer { get; set; }

    public DeleteMilestoneDialog(Milestone milestone, UndoManager um)
    {
      InitializeComponent();

      Contract.AllIsNotNull(milestone, um);

      MileStone = milestone;
      undoer = um;

      // Description shows the milestone name and its finish date in short date form.
      TextBlockDescription.Text = string.Format(StringTable.DeleteMilestoneDescription, MileStone.Name, MileStone.FinishDate.ToShortDateString());

      // Other milestones are listed only when there is work to move.
      if (MileStone.Works.Count() > 0)
      {
        foreach (var m in MileStone.Project.Milestones.Where(m => !m.Equals(MileStone)))
        {
          ComboBoxMilestones.Items.Add(new ComboBoxItem(){Content = string.Format("{0} ({1})", m.Name, m.FinishDate.ToShortDateString()), Tag = m});
        }
        // The first other milestone starts selected, so moving always has a target; with none,
        // the index is out of range and nothing is selected, and moving is disabled below.
        ComboBoxMilestones.SelectedIndex = 0;
      }

      // Moving is offered only if there is work and at least one other milestone of the same
      // project to receive it.
      if ((MileStone.Works.Count() == 0) || (ComboBoxMilestones.Items.Count == 0))
      {
        RadioButtonMove.IsEnabled = ComboBoxMilestones.IsEnabled = false;
      }
    }

    private void ButtonOK_Click(object sender, RoutedEventArgs e)
    {
      Milestone newMilestone = null;
      // IsChecked is a nullable bool, so null counts as not checked.
      if (RadioButtonMove.IsChecked.HasValue && RadioButtonMove.IsChecked.Value)
      {
        // Move can be checked only when the list has milestones, and the first starts selected
        // (the constructor), so SelectedItem is set here.
        newMilestone = ((ComboBoxMilestones.SelectedItem as ComboBoxItem).Tag as Milestone);
        
        Contract.IsNotNull(newMilestone);
      }

      // Moving the work and deleting the milestone happen inside one transaction, each recorded
      // with the undo manager.
      using (var transaction = MileStone.Model.NewTransaction())
      {
        if (newMilestone != null)
        {
          // Work is moved first so the deleted milestone no longer holds it.
          foreach (var work in MileStone.Works)
          {
            EditEmployments.ChangeMilestone(undoer, MileStone.Model.EmploymentsData, work, newMilestone);
          }
        }
        EditEmployments.DeleteMilestone(undoer, MileStone);
      }

      Close();
    }
  }
}
