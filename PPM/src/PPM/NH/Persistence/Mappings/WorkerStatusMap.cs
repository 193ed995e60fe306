using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	//Worker Statuses values: enum WorkerStatuses - see Worker Class
	public class WorkerStatusMap : SubclassMap<WorkerStatus>					//1 to 1-M
	{
		public WorkerStatusMap()
		{
			Table("WorkerStatus");

			// Stores the WorkerStatuses enum value; null means no status was set.
			Map(x => x.Status).Nullable();							//Status: enum WorkerStatuses

			References(x => x.Worker)
				.Column("Worker")
				.Not.Nullable();									//2:Worker
		}
	}
}
