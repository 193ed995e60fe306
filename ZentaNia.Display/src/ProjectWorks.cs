/*
 * Keeps a sorted list of navigation items, one for each work part of a single project. If the
 * project has no employment data yet, the list waits on the project's SaveMe event to find that
 * data and attach. UndoMe cancels the wait. Once attached, every change to the work-part
 * collection reruns RefreshList, which reconciles the items against the work parts and sorts them.
 * Dispose unhooks all event handlers and receivers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using PPMObjects;

namespace ZentaNia.Display
{
    public class ProjectWorks : NavigationItemCollection
    {
        private Core.IReadOnlyCollection<WorkPart> _projectWorks;
        private Project _p;
        private EventReceiver _updater;
        private WeakFunction<NavigationItem.DiagramBuilderMethod> _builder;
        
        public ProjectWorks(Project src, WeakFunction<NavigationItem.DiagramBuilderMethod> bd)
        {
            Contract.IsNotNull(src);

            _builder = bd;

            _p = src;
            _updater = new EventReceiver((x, y) => RefreshList());

            var pdata = src.Model.EmploymentsData.GetProjectData(src);

            // With no data yet, attachment is deferred to a later save, and _projectWorks stays
            // null until then.
            if (pdata == null)
            {
                src.SaveMe += src_OnSave;
                src.UndoMe += src_OnUndo;
                return;
            }

            Attach2Collection(pdata);
        }


        void src_OnUndo(object sender, EventArgs e)
        {
            _p.SaveMe -= src_OnSave;
            _p.UndoMe -= src_OnUndo;
        }

        void src_OnSave(object sender, EventArgs e)
        {
            var pdata = _p.Model.EmploymentsData.GetProjectData(_p);

            // The data may still be missing after a save. In that case the handlers stay
            // subscribed until a later save finds it.
            if(pdata != null)
            {
                _p.SaveMe -= src_OnSave;
                _p.UndoMe -= src_OnUndo;
                Attach2Collection(pdata);
            }
        }

        private void Attach2Collection(ProjectEmploymentsModel pmodel)
        {
            _projectWorks = pmodel.Target;

            _projectWorks.Changed.AddReceiver(_updater);

            RefreshList();
        }

        private void RefreshList()
        {
            Verify.IsTrue(_p != null);
            Verify.IsTrue(_projectWorks != null);

            var src = _projectWorks.ToList();

            // An empty source clears the list directly instead of reconciling.
            if (!src.Any())
            {
                Collection.Clear();
                return;
            }

            // Existing items are matched to work parts by IsEquals on Data, and new items are
            // created only for unmatched parts. Each new item takes the next layer color index
            // from the model's counters.
            Utility.ApplyCollectionChanges(() => Collection
                                         , src
                                         , (x, y) => x.Data.IsEquals(y)
                                         , (x) => new WorkPartNavigationItem(x, Counters.LayerColors[_p.Model.Counters.GetWorkPartColorIndex()], _builder));

            Collection.SortInPlace((x, y) => NavigationItem.Compare(x, y));
        }

        public override void Dispose()
        {
            base.Dispose();
            if(_p != null)
            {
                _p.SaveMe -= src_OnSave;
                _p.UndoMe -= src_OnUndo;
                _p.Model.EmploymentsTrigger.RemoveReceiver(_updater);
                if (_projectWorks != null)
                    _projectWorks.Changed.RemoveReceiver(_updater);
                // Clearing _p makes a second Dispose skip the unsubscribing block.
                _p = null;
            }
        }
    }
}
