using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    /// <summary>
    /// Model rows sit in their own table joined to the system object.
    /// </summary>
    public class ModelMap : SubclassMap<Model>
    {
        public ModelMap()
        {
            Table("Model");
            Map(x => x.Name).Length(256).Nullable();
            Map(x => x.CreatedAt).Not.Nullable();
            Map(x => x.ActualAt).Not.Nullable();
            Map(x => x.IsMainStream).Not.Nullable();
            Map(x => x.IsCurrent).Not.Nullable();
            Map(x => x.Comment).Length(1024).Nullable();
            // A root model has no parent.
            References(x => x.Parent, "Parent").Nullable();
            // No cascade here: the adapters save and delete work parts themselves.
            HasMany(x => x.WorkParts).KeyColumn("Model").Inverse().Fetch.Subselect();
        }
    }
}
