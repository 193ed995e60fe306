/*
 * Maps milestones as a subclass with their own Milestone table, each tied to a required project
 * and owning work parts, user properties and summaries keyed by a Milestone column.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class MilestoneMap : SubclassMap<Milestone>					//1 to 1-M
	{
		public MilestoneMap()
		{
			Table("Milestone");

			Map(x => x.Name).Length(256).Nullable();

			References(x => x.Project, "Project").Not.Nullable();

			// No cascade here, so work parts must be saved and deleted on their own.
			HasMany(x => x.WorkParts)											//1 to 1-M
				.KeyColumn("Milestone")
				.Inverse()
				.ForeignKeyConstraintName("Milestone_WorkPart")
				.Fetch.Subselect();

			HasMany(x=>x.UserProperties)				//*,1..
				.KeyColumn("Milestone")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x=>x.Summaries)							//*..
				.KeyColumn("Milestone")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect().Not.LazyLoad();
		}
	}
}
