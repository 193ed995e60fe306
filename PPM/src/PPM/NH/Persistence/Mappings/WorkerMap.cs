/*
 * Maps Worker as a subclass with its own Worker table, holding its scalar fields, an optional
 * calendar and its child collections. Most collections are inverse, loaded by subselect and
 * cascade all-delete-orphan, so their rows carry the foreign key and are saved and deleted with
 * the worker. Employments keeps the defaults, and the department links only cascade saves.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class WorkerMap : SubclassMap<Worker>
    {
        public WorkerMap()
        {
            Table("Worker");
            Map(x => x.DisplayName).Length(64).Nullable();
            Map(x => x.CurrentStatus).Nullable();
            Map(x => x.CurrentPosition).Nullable();
            References(x => x.Calendar, "Calendar").Nullable();

            // Inverse means the status row's own Worker reference sets the key, so that reference
            // must be set for the link to persist.
            HasMany(x => x.WorkerStatuses).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            // With no inverse or cascade here, NHibernate writes the key from the worker's side,
            // and Employment rows must be saved on their own.
            HasMany(x => x.Employments).KeyColumn("Worker");
            HasMany(x => x.Skills).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.WorkerOutputs).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.Costs).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.RegularCosts).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.WorkerPositions).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
            // Deputy and director links use their own key columns; the cascade saves these
            // departments but never deletes them with the worker (RemoveMe clears the links).
            HasMany(x => x.DeputyOfDepartments).KeyColumn("Deputy").Fetch.Subselect().Inverse().Cascade.SaveUpdate();
            HasMany(x => x.DirectorOfDepartments).KeyColumn("Director").Fetch.Subselect().Inverse().Cascade.SaveUpdate();
            // Project leadership records are deleted together with the worker, unlike the
            // department links above.
            HasMany(x => x.LeaderOfProjects).KeyColumn("Worker").Fetch.Subselect().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
