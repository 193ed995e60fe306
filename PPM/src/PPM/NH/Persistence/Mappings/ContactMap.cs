/*
 * Maps Contact as a subclass with its own Contact table, holding three optional name columns and
 * three child collections, each joined on the Contact column.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
    public class ContactMap: SubclassMap<Contact>
    {
        public ContactMap()
        {
            Table("Contact");
            Map(x => x.FirstName).Length(64).Nullable();
            Map(x => x.SecName).Length(64).Nullable();
            Map(x => x.Patronimic).Length(64).Nullable();
            HasMany(x=> x.Attributes)
                .Inverse().Cascade.AllDeleteOrphan()
                .KeyColumn("Contact").Fetch.Subselect();
            HasMany(x => x.UserProperties)
                .Inverse().Cascade.AllDeleteOrphan()
                .KeyColumn("Contact").Fetch.Subselect();
            HasMany(x => x.InfoProperties)
                .Inverse().Cascade.AllDeleteOrphan()
                .KeyColumn("Contact").Fetch.Subselect();
        }
    }
}
