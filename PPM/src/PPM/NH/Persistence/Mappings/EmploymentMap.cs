/*
 * Maps Employment to its table.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class EmploymentMap : ClassMap<Employment>
    {
        public EmploymentMap()
        {
            Table("Employment");
            // IDs are generated as 32-character hex UUID strings.
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            // The 256 length matches the trim limit used when amounts are converted to strings.
            Map(x => x.AmountRational).Length(256).Nullable();
            Map(x => x.AltAmountRational).Length(256).Nullable();
            Map(x => x.IsComplete).Nullable();
            Map(x => x.EmploymentBeginAt).Nullable();
            Map(x => x.EmploymentFinishAt).Nullable();
            Map(x => x.ArtifactID).Nullable();
            // Every employment needs a work part, while Worker may be null, which
            // NHWorker.RemoveMe relies on when it detaches employments.
            References(x => x.WorkPart, "WorkPart").Not.Nullable();
            References(x => x.Worker, "Worker").Nullable();
        }
    }
}
