/*
 * Maps a project due date as a subclass in its own table, holding a due time and a required
 * project reference.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class ProjectDueDateMap : SubclassMap<ProjectDueDate>					//1 to 1-M
	{
		public ProjectDueDateMap()
		{
			Table("ProjectDueDate");

			Map(x => x.DueTime);

			References(x => x.Project).Column("Project").Not.Nullable();			//Project
		}
	}
}
