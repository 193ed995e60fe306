/*
 * Visitor over three model item types, where each visit returns an object result.
 */
namespace ZentaNia.Model
{
    public interface IModelItemVisitor
    {
        object Visit(Milestone milestone);
        object Visit(Project project);
        object Visit(Worker worker);
    }
}
