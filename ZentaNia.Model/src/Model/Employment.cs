/*
 * Models one assignment of an amount of work over a date range, optionally to a worker and
 * optionally marked complete, as a diagram data item. The constructor builds the day range from
 * the two dates and, when a worker is given, subscribes the item's own Invalidate to that worker's
 * calendar trigger, so calendar edits force a recalculation. Calculate spreads the amount over the
 * range using the worker's calendar, else the calendar of the project that owns the assigned work
 * part. The work part can be attached only once, after construction.
 */
using System;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using PPMObjects;

namespace ZentaNia.Model
{
    public class Employment : DiagramDataItem
    {
        public Employment(string externID, Worker who, WorkAmount howMuch, DateTime begin, DateTime end, bool IsComplete)
        {
            // A zero amount is rejected up front; every employment carries some work to
            // distribute.
            Contract.AreNotEqual(howMuch, WorkAmount.Zero);
            // The receiver is stored in a field for the life of this object, and the same instance
            // is handed to the worker's calendar trigger below.
            _Invalidator = new EventReceiver(this.Invalidate);

            this.ArtifactID = externID;

            this.Employee = who;
            this.Amount = howMuch;
            this.IsCompleted = IsComplete;
            this._begin = begin;
            this._end = end;
            // The constructor writes the backing fields directly, so Range has to be built here;
            // the private setters rebuild it on their own.
            this.Range = new DaysRange(this._begin, this._end);
            if (this.Employee != null)
            {
                // Employments built without a worker subscribe to nothing and are not invalidated
                // by calendar changes.
                this.Employee.CalendarTrigger.AddReceiver(_Invalidator);
            }
        }

        public Employment(string externID, WorkAmount howMuch, DateTime begin, DateTime end, bool Completed)
            : this(externID, null, howMuch, begin, end, Completed)
        {
        }

        private EventReceiver _Invalidator = null;

        public string ArtifactID
        {
            get; private set;
        }

        private DateTime _begin;
        public DateTime BeginAt
        {
            get { return _begin; }
            private set
            {
                _begin = value;
                Range = new DaysRange(_begin, _end);
            }
        }

        private DateTime _end;
        public DateTime FinishAt
        {
            get { return _end; }
            private set
            {
                _end = value;
                Range = new DaysRange(_begin, _end);
            }
        }

        public bool IsCompleted
        {
            get;
            private set;
        }

        private WorkPart _myWork;
        public WorkPart Work
        {
            get { return _myWork; }
            set
            {
                // Work may be set only once; a second assignment fails this check, and null is
                // refused by the next one.
                Verify.IsTrue(this._myWork == null);
                Contract.IsNotNull(value);
                this._myWork = value;
            }
        }

        public Worker Employee
        {
            get;
            private set;
        }

        public WorkAmount Amount
        {
            get;
            private set;
        }

        private string _ID;
        public string ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    Modified("ID");
                }
            }
        }
        public IWeakEvent IDTrigger
        {
            get { return Triggers["ID"]; }
        }

        protected override WorkAmount[] Calculate(out WorkAmount Complete)
        {
            // A completed employment reports its whole amount as done, an open one reports zero,
            // with nothing in between.
            Complete = IsCompleted ? this.Amount : WorkAmount.Zero;
            return this.Range.Distribute(Amount, GetCalendar());
        }
        private WorkingCalendar GetCalendar()
        {
            // The worker's calendar wins over the project's; with neither a worker nor a work part
            // in a project, null is passed to Distribute.
            if (Employee != null) return Employee.Calendar;
            else
                if (Work != null && Work.Project != null) return Work.Project.Calendar;

            return null;
        }

        public static Employment Copy(Employment newE)
        {
            // Only the constructor arguments are carried over, so the copy has no Work and no ID,
            // and it subscribes to the same worker's calendar trigger.
            return new Employment(newE.ArtifactID, newE.Employee, newE.Amount, newE.BeginAt, newE.FinishAt, newE.IsCompleted);
        }
    }
}
