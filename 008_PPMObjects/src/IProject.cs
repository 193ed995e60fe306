namespace PPMObjects
{
    public enum WorkMode { Standard, Activity }
    public enum ProjectState {  Active, Inactive }
    public interface IProject : IProjectDescription, IHasProperties, IStoredObject
    {
        IHistory<ProjectState?> State { get; }
        WorkMode Mode { get; set; }
        IObjectsCollection<IMilestone> Milestones { get; }
        /// <summary>
        /// Plan, fact and works of this project for one model.
        /// </summary>
        IWorksModel<IProjectSummary> this[IModel model] { get; }
        ICalendar Calendar { get; }

        /// <summary>
        /// Part of the project cost that does not depend on the amount of work
        /// </summary>
        double? AdditionalCost { get; set; }
    }
}
