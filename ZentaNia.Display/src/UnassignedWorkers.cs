/*
 * Lists navigation items for the visible workers that appear in no visible project-employee
 * relation. A change to either the workers or the relations only schedules an update through the
 * dispatcher. The _isUpdating flag collapses a burst of changes into one pending rebuild. The
 * rebuild takes the set difference, reconciles the items and sorts them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using System.Windows.Threading;
using PPMObjects;

namespace ZentaNia.Display
{
    internal class UnassignedWorkers : NavigationItemCollection
    {
        private EventReceiver _recalculator;

        private Core.IReadOnlyCollection<ProjectEmployeeRelation> _visRelations;
        private Core.IReadOnlyCollection<Worker> _allWorkers;
        private WeakFunction<NavigationItem.DiagramBuilderMethod> _builder;

        public UnassignedWorkers(Core.IReadOnlyCollection<ProjectEmployeeRelation> visRelations, Core.IReadOnlyCollection<Worker> visWorkers, WeakFunction<NavigationItem.DiagramBuilderMethod> db)
        {
            Contract.IsNotNull(visRelations);
            Contract.IsNotNull(visWorkers);

            _recalculator = new EventReceiver((x, y) => DelayUpdateCollection());

            _visRelations = visRelations;
            _allWorkers = visWorkers;
            _builder = db;

            _allWorkers.Changed.AddReceiver(_recalculator);
            _visRelations.Changed.AddReceiver(_recalculator);

            _recalculator.Ping();
        }

        private bool _isUpdating = false;

        private void DelayUpdateCollection()
        {
            // Changes that arrive while a rebuild is pending are ignored. The flag clears only
            // after the delayed rebuild runs, so the rebuild sees every change made before it.
            if (!_isUpdating)
            {
                _isUpdating = true;

                 Dispatcher.CurrentDispatcher.Delay(() =>
                {
                    UpdateCollection();
                    _isUpdating = false;
                });
            }

        }

        private void UpdateCollection()
        {
            var assignedWorkers = _visRelations.Select(x => x.Employee).Distinct();
            // Example: workers A, B and C, with relations only for A and B, leave only C. Newly
            // created items have HasEye turned off.
            var unassignedWorkers = _allWorkers.Except(assignedWorkers).ToList();
            Utility.ApplyCollectionChanges(() => Collection, unassignedWorkers, (x, y) => x.Data.IsEquals(y), x => new EmployeeNavigationItem(x, _builder)
            {
                HasEye = false,
            });
            Collection.SortInPlace((x, y) => NavigationItem.Compare(x, y));
        }
    }
}
