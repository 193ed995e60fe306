/*
 * Maps a base user property holding an id and a name, plus three subclasses. Each subclass points
 * at a different owner column (Project, Contact or Milestone) and stores its own Value column. The
 * owner is not kept on the base table, so each subclass row ties its id to exactly one kind of
 * owner.
 */
using FluentNHibernate.Mapping;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
    public class UserPropertyMap : ClassMap<UserProperty>
    {
        public UserPropertyMap()
        {
            Id(x => x.ID).GeneratedBy.UuidHex("").Length(32);
            Map(x => x.Name).Length(64).Nullable();
        }
    }

    public class ProjectUserPropertyMap : SubclassMap<ProjectUserProperty>
    {
        public ProjectUserPropertyMap()
        {
            // A project property's value may hold up to 4096 characters, while contact and
            // milestone values are limited to 1024.
            References(k => k.Object, "Project");
            Map(x => x.Value).Nullable().Length(4096);
        }
    }

    public class ContactUserPropertyMap : SubclassMap<ContactUserProperty>
    {
        public ContactUserPropertyMap()
        {
            // The Contact column here is the key that ContactMap's UserProperties collection is
            // joined on.
            References(k => k.Object, "Contact");
            Map(x => x.Value).Nullable().Length(1024);
        }
    }

    public class MilestoneUserPropertyMap : SubclassMap<MilestoneUserProperty>
    {
        public MilestoneUserPropertyMap()
        {
            References(k => k.Object, "Milestone");
            Map(x => x.Value).Nullable().Length(1024);
        }
    }
}
