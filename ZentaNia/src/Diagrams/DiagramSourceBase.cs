/*
 * Gives diagram sources a HasChange flag that weak-event triggers set. Derived classes create
 * _Updater and then register triggers through AddTrigger. A burst of trigger calls is folded into
 * one deferred set of HasChange on the calling thread's dispatcher.
 */
using System.Windows.Threading;

using Core = ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using Calc = ZentaNia.Calculation;
using Disp = ZentaNia.Display;

namespace ZentaNia.Diagrams
{
	public abstract class DiagramSourceBase : Core.NotifyPropertyChanged
	{
		protected Weak.EventReceiver _Updater;
		public bool HasChange {
			get { return _hasChange; }
			set
			{
				_hasChange = value;
				Modified("HasChange");
			}
		}
		protected bool _hasChange;


		/// <summary>
		/// True while a scheduled set of HasChange is pending, so further triggers until then add
		/// no second callback.
		/// </summary>
		protected bool _wait4BindingUpdating;

		protected void AddTrigger(Weak.IWeakEvent trigger)
		{
			Core.Verify.IsTrue(_Updater != null);
			trigger.AddReceiver(_Updater);
		}

		protected void UpdateHasChange()
		{
			if (!_wait4BindingUpdating)
			{
				_wait4BindingUpdating = true;
				Core.DispatcherExtensions.Delay(Dispatcher.CurrentDispatcher, () =>
					{
						HasChange = true;
						_wait4BindingUpdating = false;
					});
			}
		}

	}
}
