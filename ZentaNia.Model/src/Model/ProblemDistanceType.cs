/*
 * Distance modes with explicit values 0 to 2, where Unsupported is the zero default.
 */
namespace ZentaNia.Model
{
    public enum ProblemDistanceType 
    {
        Unsupported = 0,
        ByNearestDay = 1,
        ByFirstDay = 2
    }
}
