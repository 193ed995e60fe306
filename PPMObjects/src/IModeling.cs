/*
 * Gives the first and current models, and Fix, which takes a comment.
 */
namespace PPMObjects
{
    public interface IModeling
    {
        IModel First { get; }
        IModel Current { get; set; }

        IModel Fix(string comment);
    }
}
