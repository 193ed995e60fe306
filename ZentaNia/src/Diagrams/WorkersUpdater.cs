/*
 * Merges the efficiency-change events of the workers in a collection into one weak event,
 * WorkersEfficiencyChanged. It keeps the per-worker subscriptions in step as workers are added to
 * or removed from the collection.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

using Core = ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using Model = ZentaNia.Model;

namespace ZentaNia.Diagrams
{
	public class WorkersUpdater
	{
		Weak.EventReceiver _Updater;
		Weak.WeakEvent _workersEfficiencyChanged;
		public Weak.WeakEvent WorkersEfficiencyChanged
		{ get { return _workersEfficiencyChanged ?? (_workersEfficiencyChanged = new Weak.WeakEvent(this)); } }

		public WorkersUpdater( Core.IReadOnlyCollection<Model.Worker> workers)
		{
			Core.Contract.IsNotNull(workers);
			(_Updater = new Weak.EventReceiver((x,y) => WorkersEfficiencyChanged.Raise())).Ping();
			workers.CollectionChanged += workers_CollectionChanged;
			foreach (var worker in workers)
				worker.EfficiencyChanged.AddReceiver(_Updater);
			
		}

		void workers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (Model.Worker worker in e.OldItems)
					worker.EfficiencyChanged.RemoveReceiver(_Updater);
			if (e.NewItems != null)
				foreach (Model.Worker worker in e.NewItems)
					worker.EfficiencyChanged.AddReceiver(_Updater);
		}
	}
}
