using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class CalendarMap : ClassMap<Calendar>
    {
        public CalendarMap()
        {
            Table("Calendar");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.Name).Length(256).Nullable();
            Map(x => x.WeekStartsAt).Not.Nullable();
            Map(x => x.WeekWorkDays).Not.Nullable();
            // Day exceptions belong to the calendar and go with it.
            HasMany(x => x.DayExceptions).KeyColumn("Calendar").Inverse().Cascade.AllDeleteOrphan().Fetch.Subselect();
        }
    }

    /// <summary>
    /// The common calendar adds no columns; its table only marks which calendar it is.
    /// </summary>
    public class CommonCalendarMap : SubclassMap<CommonCalendar>
    {
        public CommonCalendarMap()
        {
            Table("CommonCalendar");
        }
    }
}
