/*
 * Maps the SystemObject table: a generated string ID plus cascading comments and stored files
 * keyed by SystemObject.
 */
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using P = PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class SystemObjectMap : ClassMap<P.SystemObject>
	{
		public SystemObjectMap()
		{
			Table("SystemObject");

			// The ID is a hex UUID string assigned by NHibernate on save, stored in 32 characters.
			Id(x => x.ID).GeneratedBy.UuidHex(null).Length(32);

			HasMany(x=>x.UserComments)
				.KeyColumn("SystemObject")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();

			HasMany(x => x.StoredFiles)
				.KeyColumn("SystemObject")
				.Inverse()
				.Cascade.AllDeleteOrphan()
				.Fetch.Subselect();
		}
	}
}
