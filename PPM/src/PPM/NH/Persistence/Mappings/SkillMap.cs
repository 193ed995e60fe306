using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class SkillMap : ClassMap<Skill>
	{
		public SkillMap()
		{
			Table("Skill");

			// The skill name is the primary key, so renaming a skill changes its identity.
			Id(x => x.SkillName, "SkillName");

			//Non-constrained so do not mix usage of "Constrained().ForeignKeyConstraintName" and "Cascade.None()"
			HasMany(x=>x.WorkerSkills)				//Skill_WorkerSkill - 1,*..
				.KeyColumn("Skill")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();
		}
	}
}
