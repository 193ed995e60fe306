/*
 * Loads one project from a Project Server web service and keeps its rows for import. The
 * constructor reads the project status and then its entities, both through CallService, which
 * turns transport and SOAP faults into import exceptions. The dependency methods walk links from
 * predecessor to successor, recursively, so that GetMilestoneOfTask can pick the earliest-starting
 * milestone that follows a task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using ExternalProjectImporter;

namespace MsProjectServer2007Import.ProjectService
{
    internal sealed class ServerProjectHelper
    {
        private readonly Project _projectService;

        /// <summary>
        /// Runs a service call and maps its failures. A WebException that ExceptionHelper can
        /// translate is thrown as that exception; otherwise the original is rethrown with its stack
        /// intact. A SoapException becomes an ExternalImportException tagged LoadProject that
        /// carries the fault detail text.
        /// </summary>
        internal static T CallService<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (WebException e)
            {
                var ex = ExceptionHelper.FromWebException(e);

                if (ex != null)
                {
                    throw ex;
                }

                throw;
            }
            catch (SoapException e)
            {
                throw new ExternalImportException(ExceptionEvent.LoadProject, e.Detail.InnerText, e);
            }
        }

        public ServerProjectHelper(Project projectService, Guid projectId)
        {
            _projectService = projectService;
            // The status read serves only to confirm that the project exists and to supply
            // ProjectRow, and the entity read runs only after that check passes.
            ProjectDataSet res = CallService(
                () => _projectService.ReadProjectStatus(projectId, DataStoreEnum.WorkingStore, string.Empty, 0)
                    );

            if (res.Project.Count == 0)
                throw new IndexOutOfRangeException("Проект с идентификатором " + projectId + " не найден!");
            //project, project_resource, assignment, task  , dependency
            ProjectDataSet res1 = CallService(
                () =>
                _projectService.ReadProjectEntities(projectId, 31,
                                                    DataStoreEnum.WorkingStore)
                    );


            ProjectRow = (ProjectDataSet.ProjectRow)res.Project.Rows[0];
            Dependencies = res1.Dependency.Cast<ProjectDataSet.DependencyRow>().ToList();
            Resourses = res1.ProjectResource.Cast<ProjectDataSet.ProjectResourceRow>().ToList();
            Assignments = res1.Assignment.Cast<ProjectDataSet.AssignmentRow>().ToList();
            // Keyed by TASK_UID so that FindTask is a direct lookup; ToDictionary throws if two
            // rows share a UID.
            Tasks = res1.Task.Cast<ProjectDataSet.TaskRow>().ToDictionary(tr => tr.TASK_UID);
            // Milestones is taken once from the cached tasks and is not refreshed later.
            Milestones = Tasks.Values.Where(x => x.TASK_IS_MILESTONE).ToList();
        }

        public ProjectDataSet.ProjectRow ProjectRow { get; private set; }
        public IList<ProjectDataSet.DependencyRow> Dependencies { get; private set; }
        public IList<ProjectDataSet.ProjectResourceRow> Resourses { get; private set; }
        public IList<ProjectDataSet.AssignmentRow> Assignments { get; private set; }
        public IDictionary<Guid, ProjectDataSet.TaskRow> Tasks { get; private set; }
        public IList<ProjectDataSet.TaskRow> Milestones { get; private set; }

        public ProjectDataSet.TaskRow FindTask(Guid taskId)
        {
            // Throws KeyNotFoundException when a dependency points at a task that is not in the
            // loaded set.
            return Tasks[taskId];
        }

        /// <summary>
        /// Получаем список задач, которые следуют за задачей taskRow
        /// </summary>
        /// <param name="taskRow"></param>
        /// <returns></returns>
        public IEnumerable<ProjectDataSet.DependencyRow> GetDependentTasks(
            ProjectDataSet.TaskRow taskRow)
        {
            // Deferred: the filter runs again each time the result is enumerated.
            return Dependencies.Where(dr => dr.LINK_PRED_UID == taskRow.TASK_UID);
        }

        public IEnumerable<ProjectDataSet.TaskRow> GetAllDependentTasks(
            ProjectDataSet.TaskRow taskRow)
        {
            var dependentTasks = GetDependentTasks(taskRow)
                .Select(dr => GetDependentTask(taskRow, dr));
            // Recurses through each successor's own successors, and a task reachable along two
            // paths appears once per path. For links A→B, B→C and A→C, the result for A is B, C,
            // C.
            var childTasks = dependentTasks.SelectMany(t => GetAllDependentTasks(t));

            return dependentTasks.Concat(childTasks).ToList();
        }

        /// <summary>
        /// Находит задачу, которая следует за задачей taskRow
        /// </summary>
        /// <param name="taskRow"></param>
        /// <param name="dependencyRow"></param>
        /// <returns></returns>
        public ProjectDataSet.TaskRow GetDependentTask(ProjectDataSet.TaskRow taskRow,
                                                       ProjectDataSet.DependencyRow dependencyRow)
        {
            // Returns the link's other end. When called from GetAllDependentTasks, taskRow is
            // always the predecessor, so this yields LINK_SUCC_UID.
            return dependencyRow.LINK_SUCC_UID == taskRow.TASK_UID
                       ? FindTask(dependencyRow.LINK_PRED_UID)
                       : FindTask(dependencyRow.LINK_SUCC_UID);
        }

        /// <summary>
        /// Найти веху, к которой привязана задача. 
        /// </summary>
        /// <param name="taskRow">Задача</param>
        /// <returns>ID вехи или null, если её нету</returns>
        internal string GetMilestoneOfTask(ProjectDataSet.TaskRow taskRow)
        {
            // OrderBy is stable, so among milestones with equal start dates the first one met in
            // traversal order wins.
            var milestones = GetAllDependentTasks(taskRow)
                .Where(x => x.TASK_IS_MILESTONE)
                .OrderBy(x => x.TASK_START_DATE);

            var milestone = milestones.FirstOrDefault();

            if (milestone != null)
            {
                return milestone.TASK_UID.ToString();
            }

            return null;
        }
    }
}
