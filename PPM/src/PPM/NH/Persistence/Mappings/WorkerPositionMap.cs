/*
 * Maps a worker's position entry as a subclass table, with optional position text of up to 256
 * characters.
 */
using PPM.NH.Core;
using FluentNHibernate.Mapping;

namespace PPM.NH.Persistence.Mappings
{
    public class WorkerPositionMap : SubclassMap<WorkerPosition>
    {
        public WorkerPositionMap()
        {
            Table("WorkerPosition");
            Map(x => x.Position).Length(256).Nullable();
            References(x => x.Worker, "Worker").Not.Nullable();
        }
    }
}
