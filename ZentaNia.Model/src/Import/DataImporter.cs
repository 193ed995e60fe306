/*
 * Imports external project data into model projects, one project at a time. Each project runs a
 * fixed sequence of steps against a shared ImportContext. The first step fetches the external plan
 * on a separate STA thread and saves it as XML. The later steps turn the context's data into
 * workers, milestones, employments and works. Changes are committed only when every step finishes;
 * on a failure or cancellation the touched performers, milestones and the project are rolled back,
 * and progress is reported through one child LongWorkItem per project and per step.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ZentaNia.Core;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using ZentaNia.Elements;
using ZentaNia.Factory;
using ZentaNia.Model;

namespace ZentaNia.Import
{
    public static class DataImporter
    {
        /// <summary>
        /// Written by the worker thread and read by LoadProjectData after that thread has ended;
        /// LoadProjectData clears it before starting each fetch.
        /// </summary>
        private static Exception _occuredException;

        /// <summary>
        /// Thread entry point that fetches the external project and stores the result and its URI
        /// in the context. Every exception is caught and parked in _occuredException rather than
        /// escaping the thread, including one caused by a null or wrong-typed argument.
        /// </summary>
        private static void ImportingThread(object data)
        {
            try
            {
                var ctx = data as ImportContext;
                var iset = ctx.Project.ImportSettings;

                var fetcher = iset.CreateImporter();

                // external import
                var loc = iset.GetExternalProject();
                ctx.Data = fetcher.ImportProject(loc);

                ctx.SourceURI = loc.ProjectUri;
            }
            catch (Exception ex)
            {
                _occuredException = ex;
            }
        }

        /// <summary>
        /// Runs ImportingThread on a background STA thread and polls it until it ends, aborting it
        /// if the action is canceled. A fetch error becomes an OperationFailedException unless the
        /// action was canceled. Otherwise the settings' Uri is updated, and any fetched data is
        /// written as XML to the file the context names.
        /// </summary>
        internal static void LoadProjectData(ImportContext ctx, LongWorkItem wi)
        {
            _occuredException = null;
            Thread th = new Thread( new ParameterizedThreadStart( ImportingThread ));
            th.SetApartmentState( ApartmentState.STA );
            // A background thread does not keep the process alive if the fetch hangs.
            th.IsBackground = true;
            th.Start( ctx );

            var dur = TimeSpan.FromMinutes(1.5);
            var start = DateTime.Now;
            // Nothing ever sets this event, so WaitOne acts as a 200 ms pause between checks.
            ManualResetEvent ev = new ManualResetEvent(false);
            while (th.IsAlive)
            {
                if( LongAction.IsCanceled )
                {
                    th.Abort();
                }
                ev.WaitOne(200,false);
               
                var el = DateTime.Now - start;
                // Progress is based on elapsed time, not on work done: elapsed time divided by 1.5
                // minutes, capped at 100. After 45 s, 0.75 / 1.5 * 100 gives 50; after 2 minutes
                // it stays at 100.
                wi.Progress = (int)Math.Min(100, el.TotalMinutes / dur.TotalMinutes * 100);
            }
            // A canceled fetch reports nothing here, and its exception is dropped.
            if (_occuredException != null && !LongAction.IsCanceled)
            {
                FailMessage msg = null;
                // Importer exceptions get a provider-specific message built from the project name
                // and URL. Any other exception gets a generic message made from the settings
                // summary and all nested messages.
                if (_occuredException is ExternalProjectImporter.ExternalImportException)
                {
                    msg = CreateFailMessage( ctx, _occuredException as ExternalProjectImporter.ExternalImportException );
                }
                else
                {
                    msg = ErrMessages.Import.Unexpected(
                        ctx.Project.ImportSettings.Summary,
                        _occuredException.AllMessages());
                }
                // PerformImport catches this type, rolls back and moves on to other projects
                // without rethrowing.
                throw new OperationFailedException(msg);
            }
            ctx.Project.ImportSettings.Uri = ctx.SourceURI;

            // save imported data
            if (ctx.Data != null)
            {
                XmlSerializer serializer = new XmlSerializer(ctx.Data.GetType());
                string outFile = ctx.GetFilenameForSaveImportedData();
                // FileMode.Create replaces any file left over from an earlier import.
                using (FileStream fs = File.Open(outFile, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, ctx.Data);
                }
            }
        }

        private static FailMessage CreateFailMessage(ImportContext ctx, ExternalProjectImporter.ExternalImportException externalImportException)
        {
            string pn = ctx.Project.ImportSettings.ProjectName;
            string url = ctx.Project.ImportSettings.Url;
            ProjectDataProvider prj = ctx.Project.ImportSettings.Provider;
            return prj.CreateFailMessage( externalImportException, pn, url );
        }

        internal delegate void ImportStepDelegate(ImportContext ctx, LongWorkItem wi);
        /// <summary>
        /// The order matters: LoadProjectData fills ctx.Data, which later steps read
        /// (WorkInfo.ResolveName does). Each call builds a new iterator, so PerformImport can
        /// enumerate it once to count the steps and once to run them.
        /// </summary>
        private static IEnumerable<ImportStepDelegate> ImportSteps()
        {
            yield return LoadProjectData;
            yield return WorkersImporter.ImportWorkers;
            yield return MilestoneImporter.ImportMilestones;
            yield return EmploymentsImporter.ImportEmployments;
            yield return WorksImporter.ImportWorks;
        }

        /// <summary>
        /// Imports one project. Every step gets its own child progress item, changes are committed
        /// only after all steps succeed, and they are rolled back otherwise.
        /// </summary>
        public static void PerformImport(Project proj, Protocol p, LongWorkItem wi, string outDir, DateTime today)
        {

            LongAction.Title = RStrings.GetString( StringResource.DatabaseRefreshing );
            LongAction.Subtitle = RStrings.GetString( StringResource.NowLoading ) + " " + proj.Name;

            ImportContext ctx = new ImportContext(proj, p, outDir, today);
            using (new ProtocolSectionScope(p, LongAction.Subtitle))
            {
                int stepCount = DataImporter.ImportSteps().Count();
                LongWorkItem[] lwItems = new LongWorkItem[stepCount];
                for (int i = 0; i < stepCount; i++)
                {
                    lwItems[i] = new LongWorkItem();
                }
                wi.Children = lwItems;
                int idx = 0;
                try
                {
                    foreach (var step in DataImporter.ImportSteps())
                    {
                        // Cancellation is checked only between steps; during the fetch itself,
                        // LoadProjectData watches for it on its own.
                        if (LongAction.IsCanceled)
                            throw new OperationCanceledException();

                        LongWorkItem wi0 = lwItems[idx++];
                        step(ctx, wi0);
                        wi0.Progress = 100;
                    }
                    // Reached only when every step has returned without throwing.
                    ctx.CommitChanges();
                }
                catch (Exception ex)
                {
                    if (ex is OperationCanceledException)
                    {
                        p.WriteEntry(RStrings.GetString(StringResource.ActionCanceled));
                    }
                    else
                    {
                        p.WriteError(ExceptionDetails.ErrorDetails(ex));
                    }
                    // Rollback: every performer and milestone link that got an instance discards
                    // its pending changes, and then the project does the same.
                    foreach (var perf in ctx.Performers)
                    {
                        if (perf.Instance != null)
                        {
                            perf.Instance.UndoChanges();
                        }
                    }
                    foreach (var mlnk in ctx.Milestones)
                    {
                        if (mlnk.Instance != null)
                        {
                            mlnk.Instance.UndoChanges();
                        }
                    }
                    proj.UndoChanges();
                    
                    // do not re-throw in case of user's cancelation
                    if (ex is OperationCanceledException || ex is OperationFailedException)
                    {
                        // cancel nested operation, continue with other projects
                    }
                    else throw;
                }

            }
        }

        /// <summary>
        /// Imports a chosen list of projects in order and creates model projects for sources that
        /// have no target yet. Cancellation stops the run before the next project, while a failed
        /// project does not stop the others.
        /// </summary>
        public static void PerformImport(ProjectsDataModel model, ImportedProject[] projects,
            Protocol p, LongWorkItem wi, string OutDir, DateTime today)
        {
            wi.Children = Core.E.Generate(projects.Length, x => new LongWorkItem()).ToArray();
            for (int i = 0; i < projects.Length; i++)
            {
                if (LongAction.IsCanceled ) return; // prevent next projects
                ImportedProject iproj = projects[i];
                if (iproj.Target == null) // new project
                {
                    iproj.Target = model.NewProject();
                    // File-system sources are named after the file without its extension; a
                    // ProjectName of plans/alpha.mpp gives alpha.
                    iproj.Target.Name = iproj.Source.IsFileSystem
                        ? Path.GetFileNameWithoutExtension(iproj.Source.ProjectName)
                        : iproj.Source.ProjectName;
                    iproj.Target.ImportSettings = iproj.Source;
                    iproj.Target.SilentSaveChanges();
                }

                // This runs for new and existing targets alike, so the requested name overrides
                // the one derived above.
                if (iproj.Target.Name != iproj.Name)
                {
                    iproj.Target.Name=iproj.Name;
                    iproj.Target.SilentSaveChanges();
                }

                PerformImport(iproj.Target, p, wi[i], OutDir, today);
            }
        }
		
        /// <summary>
        /// Imports every project whose import settings are enabled. The filter is lazy and runs
        /// twice, once for Count and once in the loop, where act advances to give each project its
        /// own child item.
        /// </summary>
        public static void ImportAll(ProjectsDataModel model, Protocol prot, LongWorkItem wi, string outDir, DateTime today)
        {
            var projs = model.Projects.Where(x => x.ImportSettings.IsEnabled);
            var count = projs.Count();
            int act = 0;
            wi.Children = Core.E.Generate(count, x => new LongWorkItem()).ToArray();
            foreach (var proj in projs)
            {
                if (LongAction.IsCanceled ) return;

                PerformImport(proj, prot, wi[act++], outDir, today);
            }
        }
    }
}
