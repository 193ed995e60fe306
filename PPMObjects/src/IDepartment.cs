/*
 * A stored department with a display name, a director and a deputy.
 */
namespace PPMObjects
{
    public interface IDepartment : IStoredObject
    {
        string DisplayName { get; set; }
        IWorker Director { get; set; }
        IWorker Deputy { get; set; }
    }
}
