/*
 * An object held by a storage and identified by a string ID.
 */
namespace PPMObjects
{
    public interface IStoredObject
    {
        IPProfilerStorage Storage { get; }
        string ID { get; }
    }
}
