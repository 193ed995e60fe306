/*
 * Maps user comments with a generated hex ID, a required date and text up to 1024 characters, each
 * attached to one required system object.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

using PPM.NH.Core;

namespace PPM.NH.Persistence.Mappings
{
	public class UserCommentMap : ClassMap<UserComment>
	{
		public UserCommentMap()
		{
			Table("UserComment");

			Id(x=>x.ID).GeneratedBy.UuidHex(null).Length(32);

			Map(x => x.CommentDate).Not.Nullable();
			Map(x => x.Comment).Length(1024).Not.Nullable();

			References(x => x.SystemObject, "SystemObject").Not.Nullable();
		}
	}
}
