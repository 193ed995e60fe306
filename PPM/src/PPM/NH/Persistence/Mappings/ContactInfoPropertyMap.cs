/*
 * Maps ContactInfoProperty to its own table with a 32-character hex UUID key generated by
 * NHibernate, optional Name and Value columns and a required link to its Contact.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
    public class ContactInfoPropertyMap : ClassMap<ContactInfoProperty>
    {
        public ContactInfoPropertyMap()
        {
            Table("ContactInfoProperty");
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.Name).Nullable();
            Map(x => x.Value).Nullable();
            References(x => x.Contact, "Contact").Not.Nullable();
            
        }
    }
}
