/*
 * The entry point to stored data: projects, departments, workers, modeling, the calendar and
 * transaction control.
 */
namespace PPMObjects
{
    public interface IPProfilerStorage
    {
        int DBVersion { get; }
        IObjectsCollection<IProject> Projects { get; }
        IModeling Modeling { get; }
        IObjectsCollection<IDepartment> Departments { get; }
        IObjectsCollection<IWorker> Workers { get; }
        /// <summary>
        /// Unlike the fixed collections, this one is obtained per model, so its content depends on
        /// the model passed.
        /// </summary>
        IObjectsCollection<IWorkPart> GetOtherWorks(IModel model);
        ICalendar Calendar { get; }

        void CreateDatabase();
        void Flush();
        void ClearCache();
        /// <summary>
        /// Transaction control: BeginTransaction, then Commit or Rollback.
        /// </summary>
        void BeginTransaction();
        void Commit();
        void Rollback();
    }
}
