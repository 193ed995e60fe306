/*
 * Maps day exceptions to a base table and a subclass table. The base table holds a generated
 * 32-character hex id and the required Data. CalendarDayException adds its own table with a
 * required link to the owning calendar.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class DayExceptionMap : ClassMap<DayException>
    {
        public DayExceptionMap()
        {
            Table("DayException");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            // The serialized day exception definition.
            Map(x => x.Data).Not.Nullable();
        }
    }

    public class CalendarDayExceptionMap : SubclassMap<CalendarDayException>
    {
        public CalendarDayExceptionMap()
        {
            Table("CalendarDayException");
            References(x => x.Calendar, "Calendar").Not.Nullable();
        }
    }
}
