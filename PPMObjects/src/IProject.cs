namespace PPMObjects
{
    public enum WorkMode { Standard, Activity, Other,
        // The names the model and the UI read: Other is the non-project works.
        Project = Standard, Common = Standard, Unknown = Standard, ActivityProject = Activity, Manual = Activity, IndividualWork = Other, External = Other }
    public enum ProjectState {  Active, Inactive, Actual = Active, Archive = Inactive, Completed = Inactive }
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
