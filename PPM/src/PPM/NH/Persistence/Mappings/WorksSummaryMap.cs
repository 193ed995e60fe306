/*
 * Maps the WorksSummary base table, whose required IsPlan flag is what NHWorksModel uses to tell
 * Plan from Fact.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class WorksSummaryMap : ClassMap<WorksSummary>
    {
        public WorksSummaryMap()
        {
            Table("WorksSummary");
            // IDs are 32-character hex UUID strings.
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.Cost).Not.Nullable();
            Map(x => x.Finish).Not.Nullable();
            Map(x => x.WorkAmount).Not.Nullable();
            Map(x => x.IsPlan).Not.Nullable();
        }
    }
}
