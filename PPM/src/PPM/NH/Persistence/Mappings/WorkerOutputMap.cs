/*
 * Maps worker output as a subclass in its own table with a required output value and a worker
 * reference that may be null.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	//1:OutputValue ~DateTime
	////2:Worker
	public class WorkerOutputMap : SubclassMap<WorkerOutput>					//1 to 1-M
	{
		public WorkerOutputMap()
		{
			Table("WorkerOutput");

			////1:OutputValue ~DateTime
			Map(x=>x.OutputValue).Not.Nullable();
			////2:Worker
			References(x => x.Worker, "Worker");
		}
	}
}
