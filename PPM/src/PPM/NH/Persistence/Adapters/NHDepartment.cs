/*
 * Adapts a Department entity to IDepartment. Each setter writes to the entity and then calls
 * Update on the session, and Director and Deputy are wrapped in worker adapters when read.
 */
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHDepartment : NHSystemObject, IDepartment, IPpmNhObject<Department>
    {
        public new Department CoreObject
        {
            get { return (Department)base.CoreObject; }
        }

        public void Create(IPpmSession session, Department department)
        {
            base.Create(session, department);
        }

        public string DisplayName
        {
            get { return CoreObject.DisplayName; }
            set 
            {
                CoreObject.DisplayName = value;
                _session.Update(CoreObject);
            }
        }

        public IWorker Director
        {
            get { return PpmNhObjectFactory<NHWorker, Worker>.Create(_session, CoreObject.Director); }
            set 
            {
                // The value must be a non-null NHWorker; otherwise the cast or the CoreObject
                // access fails.
                CoreObject.Director = ((NHWorker)value).CoreObject;
                _session.Update(CoreObject);
            }
        }

        public IWorker Deputy
        {
            get { return PpmNhObjectFactory<NHWorker, Worker>.Create(_session, CoreObject.Deputy); }
            set 
            {
                // The same rule as for Director applies: the deputy must be given as a non-null
                // NHWorker.
                CoreObject.Deputy = ((NHWorker)value).CoreObject;
                _session.Update(CoreObject);
            }
        }

    }
}
