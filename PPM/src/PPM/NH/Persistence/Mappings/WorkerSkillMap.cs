/*
 * Maps the link between workers and skills with its own generated ID.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class WorkerSkillMap : ClassMap<WorkerSkill>					//1 to 1-M
	{
		public WorkerSkillMap()
		{
			Table("WorkerSkill");

			Id(x=>x.ID).GeneratedBy.UuidHex(null).Length(32);

			// Sharing the key name makes Skill and Worker one composite unique key, so a worker
			// holds each skill once.
			References(x => x.Skill, "Skill").Not.Nullable().UniqueKey("AK_Worker_skill");						//2:Skill - >
			References(x => x.Worker, "Worker").Not.Nullable().UniqueKey("AK_Worker_skill");					//Worker
		}
	}
}
