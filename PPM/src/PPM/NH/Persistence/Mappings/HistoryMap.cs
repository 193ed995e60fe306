/*
 * Maps History as a joined subclass whose extra column lives in its own "History" table.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
    public class HistoryMap : SubclassMap<History>
    {
        public HistoryMap()
        {
            Table("History");
            // Comments are limited to 1024 characters.
            Map(x => x.Comment).Length(1024);
        }
    }
}
