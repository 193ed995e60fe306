/*
 * Copies the cost, start, finish and work amount from one project summary onto another; the
 * destination's other members are not touched.
 */
using PPMObjects;

namespace ZentaNia.Model
{
    public static class CopyIt
    {
        public static void CopyTo(this PPMObjects.IProjectSummary src, PPMObjects.IProjectSummary dst)    
        {
            dst.Cost = src.Cost;
            dst.Finish = src.Finish;
            dst.Start = src.Start;
            dst.WorkAmount = src.WorkAmount;
        }
    }
}
