/*
 * Wraps an Employment entity as an IEmployment, passing reads to the entity and following every
 * write with a session Update. Create must run first, because it supplies the session and entity
 * that all other members use. The linked worker and work part are wrapped on demand through
 * PpmNhObjectFactory.
 */
using System;
using ZentaNia.Core;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHEmployment : IPpmNhObject<Employment>, IEmployment
	{
		protected IPpmSession _session;
		protected Employment _employment;

		public Employment CoreObject {
			get { return _employment; }
		}

		public void Create(IPpmSession session, Employment coreObject)
		{
			_session = session;
			_employment = coreObject;
		}

		public void RemoveMe()
		{
			// The worker link is optional. When one is present, the employment is detached from
			// the worker's list and the worker is updated, all before the row itself is deleted at
			// the end.
			if (CoreObject.Worker != null)
			{
				CoreObject.Worker.Employments.Remove(CoreObject);
				_session.Update(CoreObject.Worker);			
			}
		    
            CoreObject.WorkPart.Employments.Remove(CoreObject);
			_session.Update(CoreObject.WorkPart);

		    _session.Delete(CoreObject);
		}		
		#region IEmployment Members

		public string ID
		{
			get { return _employment.ID; }
		}

		public IWorker Employer
		{
			get {
			    // Returns null rather than a wrapper when no worker is linked; otherwise each call
			    // builds a new wrapper through the factory.
			    return CoreObject.Worker != null ? PpmNhObjectFactory<NHWorker, Worker>.Create(_session, _employment.Worker) : null;
			}
		}

		public IWorkPart WorkPart
		{
			get { return PpmNhObjectFactory<NHWorkPart, WorkPart>.Create(_session, _employment.WorkPart); }
		}

		public Rational Amount
		{
		    // Amounts are stored as base-36 strings: the getter parses them with From36Base, and
		    // the setter converts with To36BaseWithTrim, passing 256.
		    get { return Rational.From36Base(_employment.AmountRational); }
			set {
                _employment.AmountRational = Rational.To36BaseWithTrim(value, 256);
				_session.Update(CoreObject);
			}
		}
		public Rational AltAmount
		{
		    get { return Rational.From36Base(_employment.AltAmountRational); }
			set {
                _employment.AltAmountRational = Rational.To36BaseWithTrim(value, 256); 
				_session.Update(CoreObject);
			}
		}
		public DateTime? Begin
		{
			get { return _employment.EmploymentBeginAt; }
			set
			{
				_employment.EmploymentBeginAt = value;
				 _session.Update(CoreObject);
			}
		}

		public DateTime? End
		{
			get { return _employment.EmploymentFinishAt; }
			set
			{
				_employment.EmploymentFinishAt = value;
				_session.Update(CoreObject);
			}
		}
		
		public Boolean? IsCompleted
		{
			get { return _employment.IsComplete; }
			set
			{
				_employment.IsComplete = value;
				_session.Update(CoreObject);
			}
		}

		public String ArtifactID
		{
			get { return _employment.ArtifactID; }
			set { _employment.ArtifactID = value; 
				_session.Update(CoreObject);}
		}

		#endregion
	}
}
