/*
 * Keeps, per project, a collection holding the relation for its current leader, rebuilt whenever
 * the ProjectLeader trigger fires; the static method joins these collections over many projects.
 */
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
  internal class ProjectLeaderRelation : ProtectedCollection<ProjectEmployeeRelation>
  {
    /// <summary> Ленивый конструктор. </summary>
    private ProjectLeaderRelation(Project srcProj)
    {
      Contract.IsNotNull(srcProj);
      _p = srcProj;
      _updater = new EventReceiver(Update);
      _p.Triggers["ProjectLeader"].AddReceiver(_updater);
      _updater.Ping();
    }

    /// <summary>
    /// Empties the collection, then adds a relation only if a leader is set, so it never holds more
    /// than one.
    /// </summary>
    private void Update()
    {
      while (Collection.Count > 0) Collection.RemoveAt(0);
      if (_p.ProjectLeader != null)
      {
        Collection.Add(new ProjectEmployeeRelation(_p.ProjectLeader, _p));
      }
    }

    public static IReadOnlyCollection<ProjectEmployeeRelation> GetProjectLeadersCollection(IReadOnlyCollection<Project> projects)
    {
      return projects.UnionAll(x => new ProjectLeaderRelation(x));
    }

    private Project _p;
    private EventReceiver _updater;
  }
}
