/*
 * Maps Timeline to its own table with a generated 32-character id and a single FromDate column.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
    public class TimelineMap : ClassMap<Timeline>
    {
        public TimelineMap()
        {
            Table("Timeline");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            // No length or nullability is given, so FromDate uses the type's default mapping.
            Map(x => x.FromDate);
        }
    }
}
