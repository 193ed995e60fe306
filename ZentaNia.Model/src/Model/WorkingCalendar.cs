/*
 * WorkingCalendar holds working days, a week start and day exceptions, and copies them to or from
 * any pm.ICalendar. CalendarSyncronizer listens to a source calendar's WorkingDays trigger and to
 * its exception collection. It pushes each change into a destination calendar. While a push runs,
 * static properties expose which pair is syncing. Disposing it removes both receivers.
 */
using System;
using pm = PPMObjects;
using pe = ZentaNia.Elements;
using CoreX = ZentaNia.Core;

namespace ZentaNia.Model
{
	public class WorkingCalendar : CoreX.NotifyPropertyChanged, pm.ICalendar
	{
		public WorkingCalendar()
		{
			_exceptions = new CoreX.WeakObservableCollection<pm.DayExceptionDefinition>();
			RegisterChild(_exceptions);
		}

		#region Public members
		
		/// <summary>
		/// A NotSupportedException ends the copy silently, keeping whatever had already been copied
		/// before it.
		/// </summary>
		public void Load(pm.ICalendar iCalendar)
		{
			try {
				this.WorkingDays = iCalendar.Workdays;
				// The week start goes straight to the field, so unlike WorkingDays it raises no
				// change notification.
				this._weekStarts = iCalendar.WeekStarts;
				this.Exceptions.Clear();
				foreach(var x in iCalendar.Exceptions)
					this.Exceptions.Add(x);
			} catch(NotSupportedException) {
			}
		}
		
		public void Save(pm.ICalendar iCalendar)
		{
			try {
				iCalendar.Workdays = this.WorkingDays;
				iCalendar.WeekStarts = this._weekStarts;
				iCalendar.Exceptions.Clear();
				foreach(var x in this.Exceptions)
					iCalendar.Exceptions.Add(x);
			} catch(NotSupportedException) {
				//This one is just the same as in Load.
			}
		}

		public string Name { get; set; }

		#endregion
		//==============================================================

		#region Workdays

		/// <summary>
		/// Gets or sets the working days.
		/// </summary>
		/// <value>The working days.</value>
		public pm.WeekDays WorkingDays { 
			get {
				return _wdays;
			} set {
				_wdays = value;
				// The name passed here matches the trigger key that CalendarSyncronizer subscribes
				// to.
				Modified("WorkingDays");
			}
		}
		pm.WeekDays _wdays = pm.WeekDays.Default;

		#endregion
		//==============================================================

		#region Exceptions

		/// <summary>
		/// Gets the exceptions.
		/// </summary>
		/// <value>The exceptions.</value>
		public CoreX.WeakObservableCollection<pm.DayExceptionDefinition> Exceptions
		{
			get {
				// _exceptions is assigned only in the constructor, so this check guards a value
				// that is fixed at construction.
				CoreX.Verify.IsTrue(object.ReferenceEquals(_exceptions, null) == false);
				return _exceptions;
			}
		}
		CoreX.WeakObservableCollection<pm.DayExceptionDefinition> _exceptions;

		#endregion
		//==============================================================

		#region ICalendar

		string pm.ICalendar.Name
		{
			get { return Name; }
			set { Name = value; }
		}

		pm.WeekDays pm.ICalendar.Workdays
		{
			get {
				return WorkingDays;
			}
			set {
				WorkingDays = value;
			}
		}
		System.DayOfWeek pm.ICalendar.WeekStarts
		{
			get {
				return this._weekStarts;
			} 
			set {
				_weekStarts = value;
			}
		}
		System.DayOfWeek _weekStarts;

		System.Collections.Generic.ICollection<pm.DayExceptionDefinition> pm.ICalendar.Exceptions
		{
			get {
				return this.Exceptions;
			}
		}

		#endregion
	}


	/// <summary>
	/// Keeps two working calendars in sync.
	/// </summary>
	public sealed class CalendarSyncronizer : IDisposable
	{
		#region Synchronization barrier

		static CalendarSyncronizer()
		{
			SyncRunning = false;
			SyncDestination = null;
			SyncSource = null;
		}

		public static WorkingCalendar SyncDestination { get; private set; }

		public static WorkingCalendar SyncSource { get; private set; }

		public static bool SyncRunning { get; private set; }

		/// <summary>
		/// Sets the shared static state when the scope opens and restores the previous values when
		/// it closes, so nested syncs unwind correctly.
		/// </summary>
		static IDisposable SyncScope(WorkingCalendar source, WorkingCalendar dest)
		{
			bool prevRunning = SyncRunning;
			var prevDest = SyncDestination;
			var prevSource = SyncSource;

			return CoreX.GenericScope.Open(
				() => {
					SyncRunning = true;
					SyncSource = source;
					SyncDestination = dest;
				},
				() => {
					SyncRunning = prevRunning;
					SyncSource = prevSource;
					SyncDestination = prevDest;
				});

		}
		#endregion

		public CalendarSyncronizer(ZentaNia.Model.WorkingCalendar source, ZentaNia.Model.WorkingCalendar dest)
		{
			CoreX.Contract.IsNotNull(source);
			CoreX.Contract.IsNotNull(dest);

			// Each change copies the whole WorkingDays value, while exception edits are applied
			// through Utility.ApplyCollectionChanges.
			_workdaysChanged = new CoreX.Weak.EventReceiver(() => {
				using(SyncScope(source, dest)) {
					dest.WorkingDays = source.WorkingDays;
				}
			});

			_exceptionsChanged = new CoreX.Weak.EventReceiver(() => {
				using(SyncScope(source, dest)) {
					Utility.ApplyCollectionChanges(() => dest.Exceptions, source.Exceptions);
				}
			});

			source.Triggers["WorkingDays"].AddReceiver(_workdaysChanged);
			source.Exceptions.ContentChanged.AddReceiver(_exceptionsChanged);
			// _source is kept so that Dispose can remove the same receivers; a second Dispose call
			// does nothing.
			_source = source;
		}

		public void Dispose()
		{
			if(_source != null) {
				_source.Triggers["WorkingDays"].RemoveReceiver(_workdaysChanged);
				_source.Exceptions.ContentChanged.RemoveReceiver(_exceptionsChanged);
				_source = null;
			}
		}

		CoreX.Weak.EventReceiver _workdaysChanged;
		CoreX.Weak.EventReceiver _exceptionsChanged;

		WorkingCalendar _source;
	}
}
