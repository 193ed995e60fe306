/*
 * Links one project to an optional worker and turns changes to the worker's Status or the
 * project's state into one weak event; equality and hashing go by that pair.
 */
using System;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
  public sealed class ProjectEmployeeRelation
  {
    private EventReceiver _stateUpdater;
    private WeakEvent _stateChangedEvent;

    public IWeakEvent StateChangedTrigger
    {
      // Created on first access; until then the receiver set up in the constructor raises nothing.
      get { return _stateChangedEvent ?? (_stateChangedEvent = new WeakEvent(this)); }
    }

    public Worker Employee { get; private set; }
    public Project Project { get; private set; }

    public ProjectEmployeeRelation(Worker who, Project where)
    {
      Contract.IsNotNull(where);
      Employee = who;
      Project = where;
      _stateUpdater = new EventReceiver(() => 
      {
        if (_stateChangedEvent != null) _stateChangedEvent.Raise();
      });
      if (Employee != null)
        Employee.Triggers["Status"].AddReceiver(_stateUpdater);
      Project.StateTrigger.AddReceiver(_stateUpdater);
      
    }

    public override Int32 GetHashCode()
    {
      // A null employee counts as 0, so the hash is then the project's alone.
      return (Employee == null ? 0 : Employee.GetHashCode()) ^ Project.GetHashCode();
    }

    public override bool Equals(Object obj)
    {
      var r = obj as ProjectEmployeeRelation;
      // Any obj that is not a ProjectEmployeeRelation arrives here as null.
      Contract.IsNotNull(r);
      return Equality.IsEquals(r.Employee, Employee) && Equality.IsEquals(r.Project, Project);
    }

  }
}
