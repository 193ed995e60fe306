/*
 * Keeps an EmploymentsModel, built from the bridge's model, in step with a persistent model. On
 * construction it copies the report date, adds a work part to the milestone whose ID matches each
 * persistent work's target milestone, and creates one ProjectWorksReflection per project. It then
 * subscribes to the employments model. After that, added or removed works and projects and report
 * date changes are written back inside a transaction scope. Changed fires whenever any scope
 * opened through Bridge is disposed.
 */
using ZentaNia.Core;
using ZentaNia.Model;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Common = PPMObjects;

namespace ZentaNia.Bridge
{
    internal class ModelWorksReflection
    {
        public event EventHandler Changed;

        public EmploymentsModel Employments { get; private set; }

        public Common.IModel Persistent { get; private set; }

        public ModelBridgeWrapper Bridge { get; private set; }

        /// <summary>
        /// One reflector per Project. Entries are added when projects load or arrive and removed
        /// with the project, so adding the same project twice throws from Dictionary.Add.
        /// </summary>
        private Dictionary<Project, ProjectWorksReflection>
            _prj_reflectors = new Dictionary<Project, ProjectWorksReflection>();

        /// <summary>
        /// Work part reflectors are keyed by the persistent work ID. Works added at runtime get
        /// that ID copied into WorkPart.ID first, so removal can find them by wrk.ID.
        /// </summary>
        private Dictionary<string, WorkPartReflection>
            _wrk_reflectors = new Dictionary<string, WorkPartReflection>();


        public ModelWorksReflection(IModelBridge mb, Common.IModel im)
        {
            Contract.IsNotNull(im);
            Contract.IsNotNull(mb);

            // The given bridge is wrapped so that its transaction scopes can be observed, and the
            // wrapper, not mb, is what every reflector receives.
            this.Bridge = new ModelBridgeWrapper(mb);
            this.Bridge.ScopeDisposed += (x, y) => RaiseChanged();
            this.Persistent = im;

            this.Employments = new EmploymentsModel(this.Bridge.Model);
            // Loading runs before AdviseEvents subscribes, so none of the changes LoadWorks makes
            // to Employments reach the handlers below.
            this.LoadWorks();

            AdviseEvents();
        }

        private void LoadWorks()
        {
            // дата отчета
            this.Employments.ReportDate = this.Persistent.ActualDate;

            // все вехи
            var allModelMilestones = from p in Employments.AllProjects
                                     from mg in p.Milestones
                                     select mg;

            // все работы модели
            var allWorks = from iw in this.Persistent.Works
                           join msd in allModelMilestones
                                on iw.TargetMilestone.ID equals msd.Milestone.ID
                           select new { wp = iw, ms = msd };

            // установка вех
            foreach (var chk in allWorks)
            {
                // The join is an inner join: a persistent work whose target milestone ID matches
                // no loaded milestone gets no work part, and a milestone matched by three works
                // gets three parts.
                var new_workpart = chk.ms.AddWorkPart();
                // A repeated persistent work ID throws here from Dictionary.Add.
                this._wrk_reflectors.Add(chk.wp.ID,
                    new WorkPartReflection(new_workpart, chk.wp, employeeResolver, this.Bridge));
            }

            // обновление прогнозов
            foreach (var prj in this.Employments.AllProjects)
            {
                // Project reflectors are created only after all work parts exist.
                this._prj_reflectors.Add(
                    prj.Project, 
                    new ProjectWorksReflection(prj, this.Persistent, this.Bridge));
            }
        }

        /// <summary>
        /// Maps a persistent worker to a model Worker through the bridge, and returns null for a
        /// null worker without calling the bridge.
        /// </summary>
        private Worker employeeResolver(Common.IWorker wrk)
        {
            if (wrk == null)
                return null;
            return this.Bridge.GetWorkerFor(wrk);
        }

        private void AdviseEvents()
        {
            Employments.AllProjects.CollectionChanged += AllProjects_CollectionChanged;
            Employments.AllWorks.CollectionChanged += AllWorks_CollectionChanged;
            Employments.PropertyChanged += Employments_PropertyChanged;
        }

        private void Employments_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ReportDate is handled. Its copy to Persistent.ActualDate runs in its own scope,
            // so Changed fires once that scope ends.
            switch (e.PropertyName)
            {
                case "ReportDate":
                    using (var t = this.Bridge.TransactionScope())
                    {
                        this.Persistent.ActualDate = this.Employments.ReportDate;
                    }
                    break;
            }
        }

        private void AllWorks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Additions are processed before removals, and both run in one scope, so a single
            // change raises Changed once.
            using (var t = Bridge.TransactionScope())
            {
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    foreach (var wrk in e.NewItems.Cast<WorkPart>())
                    {
                        // The persistent works collection is found by resolving the work part's
                        // milestone through the bridge and indexing the result with Persistent.
                        var semi_persistent = Bridge.GetMilestoneFor(wrk.Milestone)
                                                    [Persistent].Works;
                        var persistent = semi_persistent.Add();
                        // перегрузки конструктора persistent не сопоставимы 
                        // с Core.Model.Work, по-этому так:
                        persistent.MajorSkill = wrk.Skill;
                        persistent.Name = wrk.Name;
                        // The persistent ID is copied into the work part before it is used as the
                        // key, so the removal branch can later find this reflector by wrk.ID.
                        wrk.ID = persistent.ID;
                        _wrk_reflectors.Add(wrk.ID, 
                            new WorkPartReflection(wrk, persistent, employeeResolver, Bridge));
                    }
                }
                if (e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (var wrk in e.OldItems.Cast<WorkPart>())
                    {
                        // The indexer throws KeyNotFoundException for a work that was never
                        // registered.
                        var refl_wrk = this._wrk_reflectors[wrk.ID];
                        var milestone = Bridge.GetMilestoneFor(wrk.Milestone);
                        // When the milestone no longer resolves, the persistent work is left in
                        // place, but the reflector is still disposed and dropped.
                        if (milestone != null)
                        {
                            var all_works = milestone[Persistent].Works;
                            all_works.Remove(refl_wrk.PersistentWorkPart);
                        }
                        refl_wrk.Dispose();
                        _wrk_reflectors.Remove(wrk.ID);
                    }
                }
            }
        }

        private void AllProjects_CollectionChanged(
            object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added projects get a new reflector, and each removed project's reflector is taken
            // out of the dictionary before it is disposed.
            using (var t = Bridge.TransactionScope())
            {
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    foreach (var prj in e.NewItems.Cast<ProjectEmploymentsModel>())
                    {
                        this._prj_reflectors.Add(prj.Project, 
                            new ProjectWorksReflection(prj, Persistent, Bridge));
                    }
                }
                if (e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (var prj in e.OldItems.Cast<ProjectEmploymentsModel>())
                    {
                        // The indexer throws KeyNotFoundException for a project that has no
                        // reflector.
                        var old = this._prj_reflectors[prj.Project];
                        this._prj_reflectors.Remove(prj.Project);
                        old.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Raised only through Bridge.ScopeDisposed, and does nothing without subscribers.
        /// </summary>
        private void RaiseChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }
}
