/*
 * Tree control listing employments. The Employments collection's Changed event reaches an
 * EventReceiver, which re-runs the multibinding behind the tree's ItemsSource so the items
 * rebuild. On load, the top level is sorted by project priority, and each tree item found then is
 * sorted by the start of its work range.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZentaNia.Core.Weak;
using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using ZentaNia.Model;
using System.ComponentModel;

namespace ZentaNia.Views
{
  /// <summary>
  /// Interaction logic for WorksAndProjectsTree.xaml
  /// </summary>
  public partial class WorksAndProjectsTree : UserControl
  {
    public static readonly DependencyProperty WorkerProperty
     = DependencyProperty.Register("Worker", typeof(Worker), typeof(WorksAndProjectsTree));

    public Worker Worker { get { return (Worker)GetValue(WorkerProperty); } set { SetValue(WorkerProperty, value); } }

    public static readonly DependencyProperty EmploymentsProperty
      = DependencyProperty.Register("Employments", typeof(IReadOnlyCollection<Employment>), typeof(WorksAndProjectsTree), new PropertyMetadata(OnEmploymentsChanged));
    
    public IReadOnlyCollection<Employment> Employments { get { return (IReadOnlyCollection<Employment>)GetValue(EmploymentsProperty); } set { SetValue(EmploymentsProperty, value); } }

    public static readonly DependencyProperty IsShowInactiveProjectsProperty
      = DependencyProperty.Register("IsShowInactiveProjects", typeof(bool), typeof(WorksAndProjectsTree));

    public bool IsShowInactiveProjects { get { return (bool)GetValue(IsShowInactiveProjectsProperty); } set { SetValue(IsShowInactiveProjectsProperty, value); } }

    /// <summary>
    /// Created once per control and moved between collections by OnEmploymentsChanged, so this
    /// control listens to at most one collection at a time.
    /// </summary>
    EventReceiver _employmentsNotifier;

    public WorksAndProjectsTree()
    {
      InitializeComponent();
      _employmentsNotifier = new EventReceiver((x, y) =>
                                    {
                                      // The event arguments are ignored; any change refreshes the
                                      // whole ItemsSource multibinding from its sources.
                                      BindingOperations.GetMultiBindingExpression(treeView, TreeView.ItemsSourceProperty).UpdateTarget();
                                    });
    }

    static void OnEmploymentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var sender = d as WorksAndProjectsTree;

      var oldCollection = e.OldValue as IReadOnlyCollection<Employment>;
      var newCollection = e.NewValue as IReadOnlyCollection<Employment>;

      // Detaching from the old collection first means a replaced collection's changes no longer
      // refresh this tree.
      if (oldCollection != null)
        oldCollection.Changed.RemoveReceiver(sender._employmentsNotifier);
      if (newCollection != null)
        newCollection.Changed.AddReceiver(sender._employmentsNotifier);
    }

    void TreeView_Loaded(object sender, RoutedEventArgs e)
    {
      var tree = sender as ZentaNia.Controls.TreeListView;
      // Sorts top-level items ascending by their Project.Priority path.
      tree.Items.SortDescriptions.Add(new SortDescription("Project.Priority", ListSortDirection.Ascending));

      // Only the TreeViewItems that GetTree yields when Loaded fires get the WorkRange.First sort.
      var items = tree.GetTree().OfType<TreeViewItem>();
      foreach (var subTree in items)
        subTree.Items.SortDescriptions.Add(new SortDescription("WorkRange.First", ListSortDirection.Ascending));
    }
 }
}
