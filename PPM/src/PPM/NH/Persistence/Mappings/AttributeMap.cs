/*
 * Maps Attribute rows to the Attribute table with a generated id stored in 32 characters, a
 * required name and value, and a required link to their contact.
 */
using FluentNHibernate.Mapping;
using Attribute = PPM.NH.Core.Attribute;

namespace PPM.NH.Persistence.Mappings
{
    public class AttributeMap : ClassMap<Attribute>
    {
        public AttributeMap()
        {
            Table("Attribute");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.Name).Length(64).Not.Nullable();
            Map(x => x.Value).Length(256).Not.Nullable();
            // The foreign key column is named Contact, the same key column that ContactMap uses
            // for its Attributes collection.
            References(x => x.Contact, "Contact").Not.Nullable();
        }
    }
}
