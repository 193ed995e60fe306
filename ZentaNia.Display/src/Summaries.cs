/*
 * Summary objects count a set of items and how many of them have at least one problem, and publish
 * those numbers as notifying properties with matching weak-event triggers. The base class owns one
 * event receiver that reruns RebuildSummary whenever any event registered through AddTrigger
 * fires. Each concrete constructor registers its triggers and then calls RebuildSummary once to
 * set the starting values. Two summaries read projects or employees from ObjectsDisplayData and
 * rebuild on its problems trigger and their collection's change event. The third reads a
 * navigation group's children against a given problem sequence and also exposes the matching
 * problems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;
using ZentaNia.Elements;

namespace ZentaNia.Display
{
  public abstract class SummaryBase : NotifyPropertyChanged
  {
    #region Constructor(s)
    public SummaryBase()
    {
      // Built here so that AddTrigger, called from derived constructors, finds it set; the event
      // arguments are ignored.
      _Rebuilder = new EventReceiver((x, y) => RebuildSummary());
    }

    protected void AddTrigger(IWeakEvent trigger)
    {
      Verify.IsTrue(_Rebuilder != null);
      trigger.AddReceiver(_Rebuilder);
    }
    /// <summary>
    /// One receiver is shared by every trigger, so any of them leads to the same rebuild.
    /// </summary>
    private EventReceiver _Rebuilder;
    protected abstract void RebuildSummary();
    #endregion Constructor(s)

    #region Total
    public int Total
    {
      get { return _Total; }
      protected set
      {
        // Modified runs only on a real change, so a rebuild that yields the same count raises no
        // notification.
        if (_Total != value)
        {
          _Total = value;
          Modified("Total");
        }
      }
    }
    private int _Total;

    public IWeakEvent TotalTrigger
    {
      get { return Triggers["Total"]; }
    }
    #endregion Total

    #region HasOthers
    public bool HasOthers
    {
      get { return _HasOthers; }
      protected set
      {
        if (_HasOthers != value)
        {
          _HasOthers = value;
          Modified("HasOthers");
        }
      }
    }
    private bool _HasOthers;

    public IWeakEvent HasOthersTrigger
    {
      get { return Triggers["HasOthers"]; }
    }
    #endregion HasOthers

    #region HasProblems
    /// <summary>
    /// Holds the number of distinct items that have at least one problem.
    /// </summary>
    public int HasProblems
    {
      get { return _HasProblems; }
      protected set
      {
        if (_HasProblems != value)
        {
          _HasProblems = value;
          Modified("HasProblems");
        }
      }
    }
    private int _HasProblems;

    public IWeakEvent HasProblemsTrigger
    {
      get { return Triggers["HasProblems"]; }
    }
    #endregion HasProblems
  }

  public abstract class ODDSummary : SummaryBase
  {
    #region Constructor
    public ODDSummary(ObjectsDisplayData dd)
    {
      Contract.IsNotNull(dd);

      _dd = dd;
      // Derived constructors add their own collection trigger on top of this one.
      AddTrigger(dd.ProblemsTrigger);
    }
    private ObjectsDisplayData _dd;
    #endregion Constructor

    protected abstract void RebuildSummary(ObjectsDisplayData dd);
    protected override void RebuildSummary()
    {
      Verify.IsTrue(_dd != null);
      RebuildSummary(_dd);
    }
  }
  #region ProjectsSummary
  public sealed class ProjectsSummary : ODDSummary
  {
    #region Constructor
    public ProjectsSummary(ObjectsDisplayData dd)
      : base(dd)
    {
      Contract.IsNotNull(dd);

      AddTrigger(dd.StandardProjects.Changed);
      // Needed for initial values, since triggers only fire on later changes.
      RebuildSummary();
    }
    #endregion Constructor

    protected override void RebuildSummary(ObjectsDisplayData dd)
    {
      Contract.IsNotNull(dd);

      Total = dd.StandardProjects.Count;

      // Total is still updated when there are no problems; only the problem figures drop to zero.
      if (dd.Problems == null)
      {
        HasOthers = false;
        HasProblems = 0;
        return;
      }

      // A project with several problems yields one join row per problem, so Distinct is needed;
      // projects A, B and C with problems on A, A and C give rows A, A, C, then 2.
      HasProblems = dd.StandardProjects.Join<Project, Problem, Project, Project>
        (
          dd.Problems,
          p => p,
          p => p.Project,
          (proj, prob) => proj
        ).Distinct().Count();
      HasOthers = HasProblems > 0;
    }
  }
  #endregion ProjectsSummary

  #region EmployeesSummary
  public sealed class EmployeesSummary : ODDSummary
  {
    #region Constructor
    public EmployeesSummary(ObjectsDisplayData dd)
      : base(dd)
    {
      Contract.IsNotNull(dd);

      AddTrigger(dd.ModelView.Employees.Changed);
      RebuildSummary();
    }
    #endregion Constructor

    protected override void RebuildSummary(ObjectsDisplayData dd)
    {
      Total = dd.ModelView.Employees.Count;

      if (dd.Problems == null)
      {
        HasOthers = false;
        HasProblems = 0;
        return;
      }

      // Same counting as for projects, matching each worker to Problem.Employee.
      HasProblems = dd.ModelView.Employees.Join<Worker, Problem, Worker, Worker>
        (
          dd.Problems,
          e => e,
          p => p.Employee,
          (empl, prob) => empl
        ).Distinct().Count();
      HasOthers = HasProblems > 0;
    }
  }
  #endregion EmployeesSummary

  #region EmployeeGroupSummary
  public sealed class EmployeeGroupSummary : SummaryBase
  {
    #region Constructor
    public EmployeeGroupSummary(NavigationItem groupItem, IEnumerable<Problem> allProblems)
    {
      Contract.IsNotNull(groupItem);
      Contract.IsNotNull(allProblems);

      // The problem sequence is kept as given and re-enumerated on each rebuild; no trigger is
      // registered for it, so only child changes cause a rebuild.
      _allProblems = allProblems;
      _groupItem = groupItem;
      // With no children collection, the summary is computed once and not refreshed by events.
      if (groupItem.Children != null)
        AddTrigger(groupItem.Children.Changed);
      RebuildSummary();
    }
    private NavigationItem _groupItem;
    private IEnumerable<Problem> _allProblems;
    #endregion Constructor

    protected override void RebuildSummary()
    {
      Verify.IsTrue(_groupItem != null);

      if (_groupItem.HasChildren)
      {
        Total = _groupItem.Children.Count;

        // OfType skips children that are not employee items, although Total counts all of them.
        // Each rebuild builds a new list, so the reference check in the setter sees a change every
        // time.
        Problems = _groupItem.Children
          .OfType<EmployeeNavigationItem>()
          .GroupJoin<EmployeeNavigationItem, Problem, Worker, IEnumerable<Problem>>
          (
            _allProblems,
            item => item.Employee,
            prb => prb.Employee,
            (item, prbs) => prbs
          )
          .SelectMany(x => x)
          .ToList();

        if (Problems.Any())
        {
          HasOthers = true;
          // Two problems for worker X and one for Y give three problems but a count of 2.
          HasProblems = Problems.Select(p => p.Employee).Distinct().Count();
        }
        else
        {
          HasOthers = false;
          HasProblems = 0;
        }
      }
      else
      {
        // Chained assignment sets HasProblems to 0, then Total to the same value.
        Total = HasProblems = 0;
        HasOthers = false;
      }
    }

    public IEnumerable<Problem> Problems
    {
      get { return _Problems; }
      private set
      {
        // Compares references, not contents.
        if (_Problems != value)
        {
          _Problems = value;
          Modified("Problems");
        }
      }
    }
    private IEnumerable<Problem> _Problems;

    public IWeakEvent ProblemsTrigger
    {
      get { return Triggers["Problems"]; }
    }
  }
  #endregion EmployeeGroupSummary
}
