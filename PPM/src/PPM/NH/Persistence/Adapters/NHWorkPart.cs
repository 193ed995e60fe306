/*
 * Wraps a persisted WorkPart entity as an IWorkPart and keeps the relations that reference it in
 * step through an IPpmSession. Create must run first, because every member reads the session and
 * entity it stores. Plain properties change only the entity in memory. Removal and milestone
 * reassignment also edit the parent collections and push those changes through the session.
 */
using System;
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;
using ZentaNia.Core;
using Employment = PPM.NH.Core.Employment;
using Milestone = PPM.NH.Core.Milestone;
using WorkPart = PPM.NH.Core.WorkPart;


namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
    /// Does nothing on its own until Create has supplied the session and the entity.
    /// </summary>
    public class NHWorkPart : IWorkPart, IPpmNhObject<WorkPart>
    {
        protected IPpmSession _session;
        protected WorkPart _workPart;

        public WorkPart CoreObject
        {
            get { return _workPart; }
        }
        public void Create(IPpmSession session, WorkPart workPart)
        {
            _session = session;
            _workPart = workPart;
        }

        /// <summary>
        /// Detaches the work part from its milestone, deletes its employments and then removes it
        /// from its model, updating each parent before the work part itself is deleted.
        /// </summary>
        public void RemoveMe()
        {
            if (CoreObject.Milestone != null)
            {
                CoreObject.Milestone.WorkParts.Remove(CoreObject);
                _session.Update(CoreObject.Milestone);
            }

            // Each employment is first removed from its worker's collection so that the worker no
            // longer holds a deleted object. After that the employment itself is deleted.
            foreach (var x in CoreObject.Employments)
            {
                if(x.Worker != null)
                {
                    x.Worker.Employments.Remove(x);
                    _session.Update(x.Worker);
                }
                _session.Delete(x);
            }
            // The collection is cleared after the loop, because removing items from it inside the
            // foreach would throw.
            CoreObject.Employments.Clear();

            CoreObject.Model.WorkParts.Remove(CoreObject);
            _session.Update(CoreObject.Model);
            _session.Delete(CoreObject);
        }

        public string ID
        {
            get { return _workPart.ID; }
        }

        public string Name
        {
            get { return _workPart.Name; }
            set { _workPart.Name = value; }
        }

        public string MajorSkill
        {
            get 
            {
                if (CoreObject.MajorSkill == null)
                    return null;
                else
                    return CoreObject.MajorSkill.SkillName;
            }
            set 
            {
                if(value != null)
                {
                    // The skill is fetched with the name as its id. If no skill has that id, the
                    // current skill stays unchanged and no error is raised.
                    var skill = _session.Get<Skill>(value);
                    if(skill != null)
                        CoreObject.MajorSkill = skill;
                }
                else
                {
                    CoreObject.MajorSkill = null;
                }
            }
        }

        /// <summary>
        /// Stored as a string produced by Rational.To36BaseWithTrim with a limit of 256, the same
        /// length the Employment mapping gives its amount columns.
        /// </summary>
        public Rational Amount
        {
            get { return Rational.From36Base(_workPart.AmountRational);}
            set { _workPart.AmountRational = Rational.To36BaseWithTrim(value,256); }
        }

        public Rational AltAmount
        {
            get { return Rational.From36Base(_workPart.AltAmountRational); }
            set { _workPart.AltAmountRational = Rational.To36BaseWithTrim(value, 256); }
        }

        public DateTime? Begin
        {
            get { return _workPart.WorkBeginAt; }
            set { _workPart.WorkBeginAt = value; }
        }

        public DateTime? End
        {
            get { return _workPart.WorkFinishAt; }
            set { _workPart.WorkFinishAt = value; }
        }

        /// <summary>
        /// Builds a new wrapper on each read; it holds nothing of its own.
        /// </summary>
        public IEmploymentsCollection Employments
        {
            get
            {
                return new NHEmploymentsCollection(_session, this);
            }
        }

        public IMilestone TargetMilestone
        {
            get
            {
                if(_workPart.Milestone != null)
                    return
                        PpmNhObjectFactory<NHMilestone, Core.Milestone>.Create(
                            _session, _workPart.Milestone);
                return null;
            }
            set
            {
                // The old milestone is captured first, because the work part's reference is
                // overwritten before the old collection is cleaned up.
                var oldMilestone = _workPart.Milestone;

                if(value != null)
                {
                    // Only NHMilestone is accepted here; any other IMilestone makes the cast throw
                    // InvalidCastException.
                    var milestone = ((NHMilestone) value).CoreObject;
                     // insert into new collection
                    milestone.WorkParts.Add(_workPart);
                    // save new collection
                    _session.Update(milestone);
                    _workPart.Milestone = milestone;
                }
                else
                {
                    _workPart.Milestone = null;
                }

                if(oldMilestone != null)
                {    // remove frm old collection
                    oldMilestone.WorkParts.Remove(_workPart);
                    _session.Update(oldMilestone);
                }

                 //save new relation
                _session.Update(_workPart);
            }
        }
    }
}
