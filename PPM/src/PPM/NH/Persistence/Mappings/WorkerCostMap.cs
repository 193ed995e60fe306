/*
 * Maps each WorkerCost row to its worker, with a required date range and amount. Its id is a
 * generated 32-character hex string.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class WorkerCostMap : ClassMap<WorkerCost>
    {
        public WorkerCostMap()
        {
            Table("WorkerCost");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.FromDate).Not.Nullable();
            Map(x => x.ToDate).Not.Nullable();
            Map(x => x.Amount).Not.Nullable();
            References(x => x.Worker, "Worker").Not.Nullable();
        }
    }
}
