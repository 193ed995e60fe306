/*
 * Maps projects as a subclass in the Project table with optional name, cost, due time, state and
 * leader, and owns six child collections keyed by a Project column.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class ProjectMap : SubclassMap<Project>					//1 to 1-M
	{
		public ProjectMap()
		{
			Table("Project");

			Map(x=>x.Name).Length(256).Nullable();
			Map(x=>x.AdditionalCost).Nullable();
			Map(x=>x.CurrentDueTime).Nullable();
			Map(x=>x.CurrentState).Nullable();
			Map(x=>x.Type);

			// CurrentLeader is a nullable worker reference separate from the ProjectLeaders
			// collection below, so this mapping does not keep the two in step.
			References(x => x.CurrentLeader, "CurrentLeader").Nullable();			//Worker
			References(x => x.Calendar, "Calendar").Nullable();						//Calendar

			// Each collection is inverse, so the child's Project reference writes the key;
			// cascading means saving or deleting a project saves or deletes its children, and
			// removed children are deleted.
			HasMany(x=>x.ProjectDueDates)											//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.ProjectLeaders)											//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.ProjectStates)												//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.Milestones)												//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.UserProperties)											//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.Summaries)													//1 to 1-M
				.KeyColumn("Project")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

		}
	}
}
