/*
 * Maps ProjectSummary as a subclass of WorksSummary, adding an optional start date and a required
 * project and model.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class ProjectSummaryMap : SubclassMap<ProjectSummary>
    {
        public ProjectSummaryMap()
        {
            Table("ProjectSummary");
            Map(x => x.Start).Nullable();
            References(x => x.Project, "Project").Not.Nullable();
            References(x => x.Model, "Model").Not.Nullable();
        }
    }
}
