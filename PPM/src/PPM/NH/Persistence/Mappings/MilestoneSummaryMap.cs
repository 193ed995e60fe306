/*
 * Maps MilestoneSummary as a subclass of WorksSummary in its own table, with both milestone and
 * model required.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class MilestoneSummaryMap : SubclassMap<MilestoneSummary>
    {
        public MilestoneSummaryMap()
        {
            Table("MilestoneSummary");
            References(x => x.Milestone, "Milestone").Not.Nullable();
            References(x => x.Model, "Model").Not.Nullable();
        }
    }
}
