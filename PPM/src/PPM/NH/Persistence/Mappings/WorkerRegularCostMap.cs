/*
 * Maps a regular-cost change point as its own subclass table. It holds a required amount and
 * period, and each row must name the worker it belongs to.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    /// <summary>
    /// The period is stored as ticks.
    /// </summary>
    public class WorkerRegularCostMap : SubclassMap<WorkerRegularCost>
    {
        public WorkerRegularCostMap()
        {
            Table("WorkerRegularCost");
            Map(x => x.Amount).Not.Nullable();
            Map(x => x.Period).Not.Nullable();
            References(x => x.Worker, "Worker").Not.Nullable();
        }
    }
}
