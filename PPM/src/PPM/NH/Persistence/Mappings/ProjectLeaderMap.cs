/*
 * Maps a project leader record as a subclass linking one required project to one required worker
 * in its own table.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class ProjectLeaderMap : SubclassMap<ProjectLeader>					//1 to 1-M
	{
		public ProjectLeaderMap()
		{
			Table("ProjectLeader");

			References(x => x.Project, "Project").Not.Nullable();
			References(x => x.Worker, "Worker").Not.Nullable();
		}
	}
}
