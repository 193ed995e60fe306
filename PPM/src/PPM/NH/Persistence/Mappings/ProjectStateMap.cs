using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class ProjectStateMap : SubclassMap<ProjectState>
    {
        public ProjectStateMap()
        {
            Table("ProjectState");
            // The ProjectState enum value; null means no state.
            Map(x => x.State).Nullable();
            References(x => x.Project, "Project").Not.Nullable();
        }
    }
}
