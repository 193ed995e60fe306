/*
 * Lists three periods, Month, Week and Day, numbered 0 to 2.
 */
namespace ZentaNia.Model
{
    public enum CostRange { Month = 0, Week, Day }
}
