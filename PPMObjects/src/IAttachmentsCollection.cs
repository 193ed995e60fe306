/*
 * An attachment list that can add from a file path, remove items and clear.
 */
namespace PPMObjects
{
    public interface IAttachmentsCollection : IObjectsList<IAttachment>
    {
        IAttachment Add(string FilePath);
        void Remove(IAttachment item);
        void Clear();
    }
}
