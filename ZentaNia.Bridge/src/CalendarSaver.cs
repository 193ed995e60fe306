/*
 * Keeps a per-object working calendar that either follows the model's default calendar or is
 * stored with the object itself. CalendarHost adapts an ObjectBridge to ICalendarHost: a
 * "CALENDAROVERLOADED" system tag on the source says whether the object has its own calendar, and
 * an accessor function reaches the stored calendar. CalendarSaver.Load builds a fresh
 * WorkingCalendar. When the tag is not set, it copies the default calendar and keeps a
 * CalendarSyncronizer from the default to the copy. Otherwise it loads the stored calendar. A
 * change not caused by that sync marks the copy as edited and drops the syncronizer, and Save then
 * writes it to the host and sets the tag.
 */
using System;
using ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using ZentaNia.Model;
using PPMObjects;

namespace ZentaNia.Bridge
{
    internal class CalendarHost<TM, TV> : ICalendarHost
        where TM : ObjectModelItem
        where TV : IStoredObject, IHasProperties
    {
        ObjectBridge<TM, TV> _bridge;
        /// <summary>
        /// Maps the source object to the calendar stored with it.
        /// </summary>
        Func<TV, ICalendar> _calendarAccesor;


        public CalendarHost(ObjectBridge<TM, TV> bridge, Func<TV, ICalendar> calendarAccesor)
        {
            Contract.IsNotNull(bridge);
            Contract.IsNotNull(calendarAccesor);
            _bridge = bridge;
            _calendarAccesor = calendarAccesor;
        }


        protected TM Target { get { return _bridge.Target; } }
        protected TV Source { get { return _bridge.Source; } }

        #region ICalendarHost Members

        public bool IsCalendarOverloaded
        {
            get
            {
                // A new target has no source yet, so it cannot carry the tag and is treated as
                // following the default calendar.
                if (Target.IsNew)
                    return false;
                // A missing tag falls back to "False", and text that does not parse as a bool also
                // yields false.
                var sysTag = Strings.OrIfEmpty(Utility.GetSystemTag(Source, "CALENDAROVERLOADED"), false.ToString());
                bool val;
                if (!bool.TryParse(sysTag, out val))
                    return false;

                return val;
            }
            set
            {
                // The setter writes to Source, so the target must already exist in storage.
                Verify.IsTrue(Target.IsExisting);
                Utility.SetSystemTag(Source, "CALENDAROVERLOADED", value.ToString());
            }
        }

        public ICalendar CalendarStore
        {
            get
            {
                // The stored calendar lives on Source, so reading it requires an existing target.
                Verify.IsTrue(Target.IsExisting);

                return _calendarAccesor(Source);

            }
        }

        public WorkingCalendar DefaultCalendar
        {
            get { return Target.Model.Options.DefaultCalendar; }
        }


        #endregion




    }

    public class CalendarSaver
    {
        WorkingCalendar _calendar;
        ICalendarHost _host;

        /// <summary>
        /// Wraps DefaultCalendarChangeRoutine so it can be added to and removed from the calendar's
        /// anyChange trigger.
        /// </summary>
        Weak.EventReceiver _calendarChangedReceiver;

        /// <summary>
        /// Non-null only while the calendar follows the default calendar; Load creates it only in
        /// that branch.
        /// </summary>
        CalendarSyncronizer _currentSyncronizer = null;


        public CalendarSaver(ICalendarHost iHost)
        {
            Contract.IsNotNull(iHost);

            this._host = iHost;
            this._calendarChangedReceiver = new Weak.EventReceiver(this.DefaultCalendarChangeRoutine);

            // Loading in the constructor means Calendar is set as soon as the saver exists.
            this.Load();
        }



        private void DefaultCalendarChangeRoutine()
        {

            // A change pushed by a running sync into this very calendar is not a user edit. Any
            // other change marks the calendar as edited and stops syncing, so later
            // default-calendar edits no longer overwrite it.
            if (!(CalendarSyncronizer.SyncRunning && _calendar.Equals(CalendarSyncronizer.SyncDestination)))
            {
                IsCalendarChanged = true;
                if (_currentSyncronizer != null)
                {
                    _currentSyncronizer.Dispose();
                    _currentSyncronizer = null;
                }

            }


            // Listeners are told about every change, including ones that arrive through the sync.
            if (this.Changed != null)
                this.Changed(this, EventArgs.Empty);


        }

        private bool IsHostCalendarOverloaded
        {
            get { return _host.IsCalendarOverloaded; }
            set { _host.IsCalendarOverloaded = true; }
        }

        private ICalendar HostCalendar
        {
            get { return _host.CalendarStore; }

        }



        private bool IsCalendarChanged { get; set; }

        public void Load()
        {
            // Detaching from the old instance stops its later changes from reaching this saver.
            if (_calendar != null)
                _calendar.Triggers.anyChange.RemoveReceiver(this._calendarChangedReceiver);

            if (_currentSyncronizer != null)
            {
                _currentSyncronizer.Dispose();
                _currentSyncronizer = null;
            }
            // Each Load replaces the instance, so anyone holding the previous Calendar must fetch
            // it again.
            this._calendar = new WorkingCalendar();

            if (!IsHostCalendarOverloaded)
            {
                var defaultCalendar = _host.DefaultCalendar;
                _calendar.Load(defaultCalendar);
                _currentSyncronizer = new CalendarSyncronizer(defaultCalendar, _calendar);

            }
            else
            {

                this._calendar.Load(this.HostCalendar);
            }

            // The receiver is attached only after loading, so filling the calendar is not counted
            // as an edit.
            IsCalendarChanged = false;
            this._calendar.Triggers.anyChange.AddReceiver(this._calendarChangedReceiver);
        }

        public event EventHandler Changed;
        public void Save()
        {
            // An unedited calendar is not written, so an object that follows the default calendar
            // stays untagged.
            if (!IsCalendarChanged)
                return;
            Verify.IsTrue(this._calendar != null);

            this._calendar.Save(this.HostCalendar);
            // Once saved, the next Load reads the stored calendar instead of the default.
            IsHostCalendarOverloaded = true;
            IsCalendarChanged = false;
        }

        public WorkingCalendar Calendar
        {
            get { return this._calendar; }
        }


    }




}
