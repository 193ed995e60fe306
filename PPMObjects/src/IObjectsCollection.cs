/*
 * An object list that also creates, removes and clears items.
 */
namespace PPMObjects
{
    public interface IObjectsCollection<T> : IObjectsList<T>
    {
        T Add();
        void Remove(T item);
        void Clear();
    }
}
