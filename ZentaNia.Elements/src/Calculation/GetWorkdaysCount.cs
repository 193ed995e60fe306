/*
 * Delegate type taking a DaysRange and returning an int result.
 */
namespace ZentaNia.Calculation
{
  public delegate int GetWorkdaysCount(DaysRange range);
}
