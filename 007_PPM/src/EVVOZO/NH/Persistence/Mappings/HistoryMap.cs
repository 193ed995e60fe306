using FluentNHibernate.Mapping;
using EVVOZO.NH.Core;

namespace EVVOZO.NH.Persistence.Mappings
{
    public class HistoryMap : SubclassMap<History>
    {
        public HistoryMap()
        {
            Table("History");
            Map(x => x.Comment).Length(1024);
        }
    }
}
