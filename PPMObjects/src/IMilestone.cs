/*
 * A named milestone of a project, whose works are looked up per model.
 */
namespace PPMObjects
{
    public interface IMilestone : IStoredObject, IHasProperties
    {
        string Name { get; set; }

        IProject Project { get; }

        IWorksModel<IWorksSummary> this[IModel model] { get; }
    }
}
