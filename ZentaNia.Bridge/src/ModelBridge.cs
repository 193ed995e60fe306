/*
 * Opens or creates a folder-based project database and keeps the in-memory ProjectsDataModel tied
 * to its storage. Open first initializes a missing or empty folder and then builds the bridge,
 * whose constructor wires the model events and the worker and project indexes. Open next checks
 * the version file and attaches classifiers, files and counters. For an existing database it loads
 * the stored workers and projects, and in every case it finally loads employments. Model
 * transaction events go to the storage, and removing a saved worker or project deletes its storage
 * record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Model;
using PPM.NH.Persistence;

namespace ZentaNia.Bridge
{
    /// <summary>
    /// Class represents a runtime model of objects.
    /// </summary>
    class ModelBridge : IModelBridge
    {
        // why we have not some internal model interfaces, and "real"
        // backend works directly with something like a Model.Project?
        //
        // in this case we always know, that we will transfer information
        // into our own DB, so, why don't code directly?
        //
        // This will help us to implement following scenarios:
        // 1. transfer data from old system into new one on that level,
        // when we have only a few interfaces to implement;
        // 2. traverse different database designs - we can have several
        // backends which can elaborate discrete database models (sqlite,
        // postgre, web apps, etc.);
        // 3. put into our runtime model some bridge responsibilities - for
        // example, we can implement transactions on that level.

        private class OptionsParams
        {
            public OptionsParams() { }

            public const string FileName = "Options.xml";
        }

        /// <summary>
        /// Suffix of the marker file whose name carries the database version, e.g. 12.dbv;
        /// ValidateDBVersion expects exactly one such file in the root folder.
        /// </summary>
        static readonly string DBVERSION_FILE_EXTENSION = ".dbv";

        /// <summary>
        /// Each index maps a model object to the bridge made for it; lookups call Single, so each
        /// key is expected to have exactly one bridge.
        /// </summary>
        public AutoIndex<Worker, WorkerBridge> _workers;
        public AutoIndex<Project, ProjectBridge> _projects;

        ModelWorksReflection _mwr;
        /// <summary>
        /// Set by _mwr_Changed and cleared after a successful commit, so the employments trigger
        /// fires once per commit that follows a change.
        /// </summary>
        bool m_bIsEmploymentsWasChanged = false;

        /// <summary>
        /// The database is the objects.sdf file directly inside the storage folder; this storage
        /// object also supplies the DBVersion used for the marker file and for validation.
        /// </summary>
        static IPProfilerStorage GetStorageInterface(string stgPath)
        {
            return new NHSqlCompactStorage(@"Data Source=" + stgPath + @"\objects.sdf");
        }

        /// <summary>
        /// Afterwards the folder holds a Files subdirectory, one empty version file named after the
        /// storage's DBVersion, and a created database, which is what ValidateDBVersion in Open
        /// then checks.
        /// </summary>
        static void InitializeNewStorageDirectory(string folderPath, Func<string, IPProfilerStorage> StorageFactory)
        {
            var di = new DirectoryInfo(folderPath);
            if (!di.Exists)
            {
                di.Create();
            }
            di.CreateSubdirectory("Files");

            var iPro = StorageFactory(folderPath);

            // we need to create a special file in the storage which will
            // contain the DB version for the DB.
            File.Create(Path.Combine(folderPath, iPro.DBVersion.ToString() + DBVERSION_FILE_EXTENSION)).Close();

            iPro.CreateDatabase();
        }

        public static ModelBridge Open(string stgPath)
        {
            // check, if we have "proper" storage folder
            var bNewDB = false;
            var di = new DirectoryInfo(stgPath);
            // A missing folder, or one with no files and no subdirectories, counts as new; e.g. 0
            // directories and 0 files gives true, while a folder holding only a version file (0
            // directories, 1 file) is opened as existing.
            if(!di.Exists || (di.GetDirectories().Length == di.GetFiles().Length && di.GetFiles().Length == 0))
            {
                bNewDB = true;
                InitializeNewStorageDirectory(stgPath, GetStorageInterface);
            }
            
            var brg = new ModelBridge(stgPath);
            var model = brg.Model;

            // Runs before any data is loaded, so a mismatched folder throws DBVersionException
            // carrying the still-empty model.
            brg.ValidateDBVersion();

            //Текущий вид БД
            model.Classifiers = new Classifiers(Path.Combine(stgPath, "Data"));

            model.Files = new FileStorage(Path.Combine(stgPath, "Files"));

            model.Counters = Counters.CreateCounters(stgPath);

            if (bNewDB)
            {

                //Oбрабатываем новую базу данных
                NewDBWriter.PrepareNewDB(model);
            }
            else
            {
                // Existing databases fill the model from storage, a new one is prepared by
                // NewDBWriter instead, and both paths then load employments.
                brg.LoadInstances();
            }
            
            //Обработка рабочего времени (отпуск и т.п.)
            brg.LoadEmployments();

            return brg;
        }

        public ProjectsDataModel Model { get; private set; }

        public IPProfilerStorage Storage { get; private set; }

        public string RootFolder { get; private set; }

        /// <summary>
        /// Callers go through Open, which also validates the version and loads data. Events and
        /// indexes are attached here, before any worker or project is created, so the loaders can
        /// look up a bridge for each new model object.
        /// </summary>
        private ModelBridge(string folder)
        {
            Contract.IsNotNull(folder);

            this.Model = new ProjectsDataModel();
            Storage = GetStorageInterface(folder);
            RootFolder = folder;

            AttachModelEvents();
        }

        public void ValidateDBVersion()
        {
            string[] dbversion_filenames = Directory.GetFiles(RootFolder, "*" + DBVERSION_FILE_EXTENSION);
            if (dbversion_filenames.Length != 1)
            {
                // if there no version files or more than one
                throw new DBVersionException(this.Storage.DBVersion, 0, this.Model);
            }

            // Strips the extension from the file name and parses the rest, e.g. 12.dbv gives 12; a
            // non-numeric name throws with directory version 0, as does a missing or duplicated
            // file.
            string dbtype_filename = new FileInfo(dbversion_filenames.Single()).Name.Replace(DBVERSION_FILE_EXTENSION, String.Empty);
            int directory_version = 0;

            if (!Int32.TryParse(dbtype_filename, out directory_version))
            {
                throw new DBVersionException(this.Storage.DBVersion, 0, this.Model);
            }

            // Storage.DBVersion is the version this code expects; any difference, higher or lower,
            // is rejected.
            if (this.Storage.DBVersion != directory_version)
            {
                throw new DBVersionException(this.Storage.DBVersion, directory_version, this.Model);
            }
        }

        void LoadInstances()
        {
            LoadWorkersCollection();
            LoadProjectsCollection();
        }

        void LoadEmployments()
        {
            // Built from the storage's current modeling data; its Changed event only sets a flag,
            // and the model's EmploymentsData is taken from it.
            _mwr = new ModelWorksReflection(this, this.Storage.Modeling.Current);
            _mwr.Changed += new EventHandler(_mwr_Changed);
            this.Model.EmploymentsData = _mwr.Employments;
        }

        
        void _mwr_Changed(object sender, EventArgs e)
        {
            m_bIsEmploymentsWasChanged = true;
        }

        void AttachModelEvents()
        {
            this.Model.OpenTransaction += new EventHandler(_model_OpenTransaction);
            this.Model.CommitTransaction += new EventHandler(_model_CommitTransaction);
            this.Model.RollbackTransaction += new EventHandler(_model_RollbackTransaction);
            this.Model.SaveOptionsEvent += new EventHandler(Model_SaveOptionsEvent);
            this.Model.LoadOptionsEvent += new EventHandler(Model_LoadOptionsEvent);

            // Each model worker gets a WorkerBridge given a factory that adds a storage worker;
            // the resulting collection is indexed by the bridge's Target model object. Projects
            // below follow the same pattern.
            _workers = Model.Workers.Convert(x => WorkerBridge.CreateBridge(x, () => Storage.Workers.Add(), this), true).ToIndex(x => x.Target);
            _workers.KeyRemoved += new EventHandler<KeyRemovedEventArgs<Worker, WorkerBridge>>(_workers_KeyRemoved);

            _projects = Model.Projects.Convert(x => ProjectBridge.CreateBridge(x, () => Storage.Projects.Add(), this), true).ToIndex(x => x.Target);
            _projects.KeyRemoved += new EventHandler<KeyRemovedEventArgs<Project, ProjectBridge>>(_projects_KeyRemoved);
        }

        void LoadWorkersCollection()
        {
            foreach (var wrk in Storage.Workers)
            {
                // The index must hold exactly one bridge for the worker NewWorker just added, or
                // Single throws; AttachTo links that bridge to the stored record.
                var modelWorker = Model.NewWorker();
                _workers[modelWorker].Single().AttachTo(wrk);
            }
        }


        void LoadProjectsCollection()
        {
            foreach (var prj in Storage.Projects)
            {
                var modelProject = Model.NewProject();
                _projects[modelProject].Single().AttachTo(prj);
            }
        }

        void _projects_KeyRemoved(object sender, KeyRemovedEventArgs<Project, ProjectBridge> e)
        {
            // Only objects already saved have a storage record to delete; unsaved ones leave the
            // index without touching storage.
            if (e.Key.IsExisting)
            {
                Storage.Projects.Remove(e.Values.Single().Source);
            }
        }

        void _workers_KeyRemoved(object sender, KeyRemovedEventArgs<Worker, WorkerBridge> e)
        {
            if (e.Key.IsExisting)
            {
                this.Storage.Workers.Remove(e.Values.Single().Source);
            }
        }

        void _model_RollbackTransaction(object sender, EventArgs e)
        {
            Storage.Rollback();
        }

        void _model_CommitTransaction(object sender, EventArgs e)
        {
            try
            {
                // Flush precedes Commit so pending changes are written before the transaction
                // ends. On failure the exception is traced and rethrown, which leaves the
                // employments flag set so the trigger fires after a later successful commit.
                this.Storage.Flush();
                this.Storage.Commit();
                
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception occured: " + ex.Message);
                throw;
            }

            if (this.m_bIsEmploymentsWasChanged)
            {
                this.Model.RaiseEmploymentsTrigger();
                m_bIsEmploymentsWasChanged = false;
            }
        }

        void _model_OpenTransaction(object sender, EventArgs e)
        {
            Storage.BeginTransaction();
        }

        void Model_LoadOptionsEvent(object sender, EventArgs e)
        {
            // Options.xml sits in the root folder and is read together with the storage calendar
            // inside the invariant-culture scope, which is disposed right after the call.
            using (CultureScope.InvariantCulture())
            {
                this.Model.Options.LoadOptions(Path.Combine(this.RootFolder, OptionsParams.FileName), this.Storage.Calendar);
            }
        }

        void Model_SaveOptionsEvent(object sender, EventArgs e)
        {
            using (CultureScope.InvariantCulture())
            {
                this.Model.Options.SaveOptions(Path.Combine(this.RootFolder, OptionsParams.FileName), this.Storage.Calendar);
            }
        }

        public System.IDisposable TransactionScope()
        {
            // Returns the model's transaction object as IDisposable for use in a using block.
            return Model.NewTransaction();
        }

        #region IObjectModulInterface implementation

        public IWorker GetWorkerFor(Worker wrk)
        {
            if(wrk == null)
            {
                return null;
            }

            return this._workers[wrk].Single().Source;
        }

        /// <summary>
        /// Linear search matching ObjectID to the storage ID; null input returns null, and Single
        /// throws when no model worker or more than one matches.
        /// </summary>
        public Worker GetWorkerFor(IWorker wrk)
        {
            if(wrk == null)
            {
                return null;
            }

            return this.Model.Workers.Single(x => x.ObjectID == wrk.ID);
        }

        public IProject GetProjectFor(Project prj)
        {
            Contract.IsNotNull(prj);

            return _projects[prj].Single().Source;
        }

        public IMilestone GetMilestoneFor(Milestone ms)
        {
            Project prj = ms.Project;
            // SingleOrDefault lets a milestone whose project has no bridge yield null instead of
            // throwing; otherwise the project bridge resolves the milestone.
            var pr = this._projects[prj].SingleOrDefault();
            if (pr == null)
                return null;

            return pr.GetMilestoneFor(ms);
        }

        #endregion
    }

    public class DBVersionException : Exception
    {
        private int _ClientDBVersion = 0;
        private int _DirectoryDBVersion = 0;
        private ProjectsDataModel _Model = null;

        public int ClientDBVersion
        {
            get { return _ClientDBVersion; }
        }

        public int DirectoryDBVersion
        {
            get { return _DirectoryDBVersion; }
        }

        public ProjectsDataModel Model
        {
            get { return _Model; }
        }

        /// <summary>
        /// The client version is the storage's expected DBVersion, and the directory version is the
        /// one parsed from the folder, or 0 when it could not be read.
        /// </summary>
        public DBVersionException(int clientDBVerstion, int directoryDBVersion, ProjectsDataModel model)
        {
            this._ClientDBVersion = clientDBVerstion;
            this._DirectoryDBVersion = directoryDBVersion;
            this._Model = model;
        }
    }

    public static class ModelExtensions
    {
        /// <summary>
        /// Compares the history's Current with a value and treats null as equal only to null, e.g.
        /// Current null with testValue null gives true.
        /// </summary>
        public static bool AreEquals<T>(this IHistory<T> historyValue, T testValue)
        {
            if (historyValue.Current == null)
                return testValue == null;

            return historyValue.Current.Equals(testValue);
        }
    }

}
