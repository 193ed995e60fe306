/*
 * Presents a work part's Employment entities as IEmployment adapters. Every read wraps the stored
 * entity anew through the factory, so no adapter is kept between calls. Add saves a new entity and
 * links it to the work part's list and, when a worker is given, to that worker's list. Removal
 * goes through the adapter's RemoveMe, and lookups compare by ID.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
    /// Employments of one work part. Adding and removing keep the worker's list in step too.
    /// </summary>
    public class NHEmploymentsCollection : IEmploymentsCollection
    {
        private readonly IPpmSession _session;
        private readonly NHWorkPart _workPart;

        public NHEmploymentsCollection(IPpmSession session, NHWorkPart workPart)
        {
            _session = session;
            _workPart = workPart;
        }

        private IList<Employment> Employments
        {
            get { return _workPart.CoreObject.Employments; }
        }

        private NHEmployment Wrap(Employment employment)
        {
            return PpmNhObjectFactory<NHEmployment, Employment>.Create(_session, employment);
        }

        /// <summary>
        /// A null employer makes an employment with no worker.
        /// </summary>
        public IEmployment Add(IWorker Employer)
        {
            // The worker is cast to NHWorker to reach its entity, so any other IWorker
            // implementation throws InvalidCastException here.
            var employment = new Employment { WorkPart = _workPart.CoreObject, Worker = Employer == null ? null : ((NHWorker)Employer).CoreObject };
            _session.Save(employment);
            Employments.Add(employment);
            // Only a linked worker gets the employment in its own list, which keeps both sides of
            // the association consistent in memory.
            if (employment.Worker != null)
                employment.Worker.Employments.Add(employment);
            return Wrap(employment);
        }

        public void Remove(IEmployment item)
        {
            Remove(item.ID);
        }

        public void Remove(string ID)
        {
            // An unknown ID does nothing, while two employments with the same ID make
            // SingleOrDefault throw.
            var employment = Employments.SingleOrDefault(x => x.ID == ID);
            if (employment != null)
                Wrap(employment).RemoveMe();
        }

        public void Clear()
        {
            // The list is copied first, so removals made during the loop cannot disturb the
            // enumeration.
            Employments.ToList().ForEach(x => Wrap(x).RemoveMe());
        }

        public int Count
        {
            get { return Employments.Count; }
        }

        public IEmployment this[int index]
        {
            get { return Wrap(Employments[index]); }
        }

        public bool Contains(IEmployment item)
        {
            return Employments.Any(x => x.ID == item.ID);
        }

        public IEnumerator<IEmployment> GetEnumerator()
        {
            // The wrapped items are copied into a list, so the enumerator does not see later
            // changes to the work part.
            return Employments.Select(x => (IEmployment)Wrap(x)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
