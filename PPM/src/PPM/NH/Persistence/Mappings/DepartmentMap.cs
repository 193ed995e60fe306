/*
 * Maps Department as a subclass without an explicit table name, with an optional display name and
 * optional Director and Deputy references.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;
using Attribute = PPM.NH.Core.Attribute;

namespace PPM.NH.Persistence.Mappings
{
    public class DepartmentMap : SubclassMap<Department>
    {
        public DepartmentMap()
        {
            Map(x => x.DisplayName).Nullable().Length(256);
            // Director and Deputy are separate nullable foreign keys, so either one can be set
            // without the other.
            References(x => x.Director, "Director").Nullable();
            References(x => x.Deputy, "Deputy").Nullable();
        }
    }
}
