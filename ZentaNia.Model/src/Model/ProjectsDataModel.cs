/*
 * Root of the model: it owns the project and worker collections and the set-once employments,
 * files, counters and classifiers, plus lazily loaded options. Persistence is done by subscribers
 * to its transaction and options events. Transactions nest through a depth counter: only the
 * outermost open fires OpenTransaction, and only the commit that brings the depth back to zero
 * fires CommitTransaction, the IsEmptyDB change and Commmited. Items are created here, and removed
 * through Remove or Delete. Outside code sees the collections only through read-only wrappers.
 */
using System;
using System.Diagnostics;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Model
{
    using PPMObjects = global::PPMObjects;

    //the root of the ModelView part of PPM
    public class ProjectsDataModel: NotifyPropertyChanged
    {
        #region Data

        private ProjectsModelOptions _options;
        private string _Token;
        #endregion

        #region Transaction machinery

        #region events
        /// <summary>
        /// Nesting depth of open ModelTransactions; 0 means none is open.
        /// </summary>
        private int _nTransCounter;

        public event EventHandler OpenTransaction;
        public event EventHandler CommitTransaction;
        public event EventHandler RollbackTransaction;
        #endregion

        /// <summary>
        /// For an outer and an inner transaction, the depth goes 0→1 and fires OpenTransaction,
        /// then 1→2 and fires nothing.
        /// </summary>
        private void BeginTrans()
        {
            ++_nTransCounter;
            if (1 == _nTransCounter)
            {
                FireEvent(OpenTransaction);
                Trace.WriteLine("ProjectsDataModel.BeginTransaction");
            }
        }

        private void FireEvent(EventHandler evt)
        {
            if (null != evt)
                evt(this,EventArgs.Empty);
        }

        internal void Commit()
        {
            // A commit needs an open transaction. Depth 2→1 fires nothing; 1→0 fires
            // CommitTransaction, the IsEmptyDB change and the Commmited weak event.
            Verify.IsTrue(0 < _nTransCounter);
            if (0 == (--_nTransCounter))
            {
                FireEvent(CommitTransaction);
                Modified("IsEmptyDB");
                if (_committed != null) _committed.Raise();
                Trace.WriteLine("ProjectsDataModel.CommitTransaction");
            }
        }

        /// <summary>
        /// Created on the first read of Commmited; until then Commit has nothing to raise.
        /// </summary>
        private WeakEvent _committed;
        public IWeakEvent Commmited
        {
            get { return _committed ?? (_committed = new WeakEvent(this)); }
        }
        private void Rollback()
        {
            // RollbackTransaction fires only if a transaction is open, and the depth drops to 0
            // whatever the nesting. Outer transactions still open must then be broken, not
            // disposed, because Commit verifies a positive depth.
            if (0 < _nTransCounter)
            {
                FireEvent(RollbackTransaction);
            }
            _nTransCounter = 0;
            Trace.WriteLine("ProjectsDataModel.RollbackTransaction");
        }

        public ModelTransaction NewTransaction()
        {
            return new ModelTransaction(this);
        }

        #endregion
        #region EmploymentsData

        EmploymentsModel _EmploymentsData;
        public EmploymentsModel EmploymentsData
        {
            get
            {
                return _EmploymentsData;
            }
            set
            {
                // The check comes before the comparison, so even assigning the same value again
                // fails.
                Verify.IsTrue(_EmploymentsData == null); // you can assign only one for whole projects data model
                if (_EmploymentsData != value)
                {
                    _EmploymentsData = value;
                    Modified("EmploymentsData");
                }
            }
        }
        /// <summary>
        /// The trigger is keyed by the property name that the setter and RaiseEmploymentsTrigger
        /// raise.
        /// </summary>
        public IWeakEvent EmploymentsTrigger
        {
            get { return Triggers["EmploymentsData"]; }
        }
        public void RaiseEmploymentsTrigger()
        {
            Modified("EmploymentsData");
        }

        #endregion

        #region Files
        FileStorage _files;
        /// <summary>
        /// Set once; reading it before assignment fails the check in the getter.
        /// </summary>
        public FileStorage Files
        {
            get
            {
                Verify.IsTrue(!(_files == null));
                return _files;
            }
            set
            {
                Verify.IsTrue(_files == null);
                _files = value;
            }
        }
        #endregion

        #region collections
        /// <summary>
        /// Backing lists changed only by this class; outside code gets the wrappers from Projects
        /// and Workers.
        /// </summary>
        readonly WeakObservableCollection<Project> _projects = new WeakObservableCollection<Project>();
        readonly WeakObservableCollection<Worker> _workers = new WeakObservableCollection<Worker>();

        public ProjectsDataModel()
        {
        }
        #endregion

        #region Options
        
        /// <summary>
        /// On the first read the options are created through ReloadOptions, which also lets
        /// LoadOptionsEvent handlers fill them.
        /// </summary>
        public ProjectsModelOptions Options
        {
            get
            {
                if (_options == null)
                {
                    ReloadOptions();
                }

                return _options;
            }
        }
        public string Token
        {
            get
            {
                return _Token;
            }
            set
            {
                if (_Token != value)
                {
                    _Token = value;
                    Modified("Token");
                }
            }
        }
        public IWeakEvent TokenTrigger
        {
            get { return Triggers["Token"]; }
        }

        Counters _Counters;
        public Counters Counters
        {
            get
            {
                Verify.IsTrue(_Counters != null);
                return _Counters;
            }
            set
            {
                Verify.IsTrue(_Counters == null);
                _Counters = value;
            }
        }
        public event EventHandler LoadOptionsEvent;
        public event EventHandler SaveOptionsEvent;

        public void ReloadOptions()
        {
            // The existing options object is kept, so handlers reload into the same instance that
            // callers may already hold.
            if (_options == null)
            {
                _options = new ProjectsModelOptions();
            }
            if (LoadOptionsEvent != null)
                LoadOptionsEvent(this, EventArgs.Empty);
        }

        private WeakEvent _optionsChangedTrigger;
        public IWeakEvent OptionsChangedTrigger { 
            get { return _optionsChangedTrigger ?? (_optionsChangedTrigger = new WeakEvent(this)); } 
        }

        private CompoundWeakEvent _workerEfficiencyChangedTrigger;
        public IWeakEvent AnyWorkerEfficiencyTrigger
        {
            get
            {
                if (_workerEfficiencyChangedTrigger == null)
                {
                    // Built over Workers on the first read and cached afterwards.
                    _workerEfficiencyChangedTrigger = CompoundWeakEvent.Create(this.Workers, w => w.EfficiencyChanged);
                }
                return _workerEfficiencyChangedTrigger;
            }
        }

        public void SaveOptions()
        {
            // Nothing is saved if the options were never read or no handler is subscribed.
            if (_options == null || SaveOptionsEvent == null) { return; }
            using (NewTransaction())
            {
                SaveOptionsEvent(this, EventArgs.Empty);
            }
            // Raised after the using block, so listeners run after the commit when this is the
            // outermost transaction.
            if (_optionsChangedTrigger != null) { _optionsChangedTrigger.Raise(); }
        }
        #endregion

        #region Projects, Workers, NonProjectWorks

        private WrapperCollection<Project> _protectedProjects;
        public IReadOnlyCollection<Project> Projects
        {
            get
            {
                 return _protectedProjects ??
                        (_protectedProjects = new WrapperCollection<Project>(_projects));
            }
        }

        private WrapperCollection<Worker> _protectedWorkers;
        public IReadOnlyCollection<Worker> Workers
        {
            get
            {
                return _protectedWorkers ?? (_protectedWorkers =
                           new WrapperCollection<Worker>(_workers));
            }
        }

        private Project _otherWorksProject;
        public Project OtherWorksProject
        {
            get
            {
                // Cached after the first lookup; Single throws unless exactly one project has type
                // Other, which NewDBWriter creates.
                return _otherWorksProject ??
                       (_otherWorksProject = _projects.Single(p => p.Type == PPMObjects.WorkMode.Other));
            }
        }

        #endregion

        #region New (instance)

        public Project NewProject()
        {
            var prj = new Project(this);
            _projects.Add(prj);
            // Counters must be assigned. The colour comes from the index that Counters hands out.
            // The project stays new, with an empty ObjectID, until it is saved.
            prj.Color = Counters.LayerColors[Counters.GetProjectColorIndex()];
            Modified("IsEmptyDB");
            return prj;
        }

        public Worker NewWorker()
        {
            var wrk = new Worker(this);
            _workers.Add(wrk);
            wrk.Color = Counters.LayerColors[Counters.GetWorkerColorIndex()];
            Modified("IsEmptyDB");
            return wrk;
        }

        #endregion

        internal void Remove(ModelItem objectModelItem)
        {
            // Used to drop unsaved items on undo: projects and workers leave their lists,
            // milestones are deleted through their project, and any other type fails.
            if (objectModelItem is Project)
            {
                _projects.Remove(objectModelItem as Project);
            }
            else if (objectModelItem is Worker)
            {
                _workers.Remove(objectModelItem as Worker);
            }
            else if (objectModelItem is Milestone)
            {
                var m = objectModelItem as Milestone;
                m.Project.DeleteMilestone(m);
            }
            else
            {
                Verify.Fail(RStrings.GetString(StringResource.UnsupportedAction));
            }
        }

        #region Classifiers
        Classifiers _classif;
        public Classifiers Classifiers
        {
            get
            {
                Verify.IsTrue(!(_classif == null));
                return _classif;
            }
            set
            {
                Verify.IsTrue(_classif == null);
                _classif = value;
            }
        }
        #endregion

        public void Delete(Worker wrk)
        {
            Contract.IsNotNull(wrk);
            // Only saved workers can be deleted. Project leader references are cleared and saved
            // in the same transaction before the worker is removed, so one commit covers both.
            Contract.IsTrue(wrk.IsExisting);
            using (NewTransaction())
            {
                PrepareDeleteWorker(wrk);
                _workers.Remove(wrk);
            }
        }

        private void PrepareDeleteWorker(Worker wrk)
        {
            // The sequence is materialized first, so the projects are changed and saved without
            // enumerating the live collection.
            var projects = _projects.Where(p => p.ProjectLeader == wrk).ToList();
            foreach (var pr in projects)
            {
                pr.ProjectLeader = null;
                pr.SilentSaveChanges();
            }
        }

        public void Delete(Project project)
        {
            Contract.IsNotNull(project);
            Contract.IsTrue(project.IsExisting);
            using (NewTransaction())
            {
                _projects.Remove(project);
            }
        }

        public void Delete(ModelItem Target)
        {
            // The outer transaction wraps the nested one in each Delete overload, so commit events
            // fire once; the return statements still dispose it.
            using (NewTransaction())
            {
                if (Target is Project)
                {
                    Delete(Target as Project);
                    return;
                }
                else if (Target is Worker)
                {
                    Delete(Target as Worker);
                    return;
                }

                Verify.Fail(RStrings.GetString(StringResource.UnsupportedAction));
            }
        }

        #region ModelTransaction
        /// <summary>
        /// Wraps an IModeling and caches the first Current value it reads; First and Current both
        /// return that cached model, and setting Current or calling Fix throws
        /// NotSupportedException.
        /// </summary>
        class ModellingStub: PPMObjects.IModeling
        {
            PPMObjects.IModeling _origin;
            public ModellingStub(PPMObjects.IModeling origin)
            {
                _origin = origin;
            }
            PPMObjects.IModel _model;
            private PPMObjects.IModel GetModel()
            {
                if (_model == null) _model = _origin.Current;
                return _model;
            }
            public PPMObjects.IModel First
            {
                get { return GetModel () ; }
            }
            public PPMObjects.IModel Current
            {
                get { return GetModel(); }
                set { throw new NotSupportedException(); }
            }
            public PPMObjects.IModel Fix(string comment)
            {
                throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Construction opens a level; Dispose commits it and Break rolls it back. Both clear _m,
        /// so a later Dispose or Break does nothing.
        /// </summary>
        public class ModelTransaction: IDisposable
        {
            private ProjectsDataModel _m;
            public ModelTransaction(ProjectsDataModel m)
            {
                _m = m;
                _m.BeginTrans();
            }

            public void Break()
            {
                if (_m != null)
                {
                    _m.Rollback();
                    _m = null;
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                if (_m != null)
                {
                    _m.Commit();
                    _m = null;
                }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// True when only the non-project works project exists. After PrepareNewDB there is 1
        /// project, 0 workers and 0 employments, which gives true. EmploymentsData must be
        /// assigned, because its All collection is read.
        /// </summary>
        public bool IsEmptyDB
        {
            get
            {
                return
                    1 == this.Projects.Count &&   // 1- Non-project works required by default
                    0 == this.Workers.Count &&
                    0 == this.EmploymentsData.All.Count;
            }
        }
    }
}
