/*
 * A per-model view that pairs fact and plan summaries with the works list.
 */
namespace PPMObjects
{
    public interface IWorksModel<T> where T : IWorksSummary
    {
        T Fact { get; }
        T Plan { get; }
        IObjectsCollection<IWorkPart> Works { get; }
    }
}
