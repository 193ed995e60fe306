/*
 * Builds the text shown before deleting a model item, picking the wording by the item's type
 * through the visitor's Accept dispatch.
 */
using System.Linq;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    class DeleteConfirmationText : IModelItemVisitor
    {
        public static string Get(ModelItem i)
        {
            return i.Accept(new DeleteConfirmationText()).ToString();
        }

        public object Visit(Milestone milestone)
        {
            return string.Format(StringTable.DeleteMilestoneConfirmation, milestone.Name);
        }

        public object Visit(Project project)
        {
            return string.Format(StringTable.DeleteProjectConfirmation, project.Name);
        }

        public object Visit(Worker worker)
        {
            // Only active projects matter; if the worker has any, their names are listed one per
            // line in the message.
            var activeProjects = worker.Model.EmploymentsData.ProjectsOf(worker).Where(p => p.State == PPMObjects.ProjectState.Active).ToList();
            if (activeProjects.Any())
            {
                var projectNames = 
                    activeProjects
                        .Select(p => p.Name)
                        .Aggregate((a, b) => a + "\n" + b);

                // The resource text holds literal backslash-n sequences, turned into real line
                // breaks before the worker name fills {0} and the project list fills {1}.
                return string.Format(
                    StringTable.DeleteEmployeeWithProjectsConfirmation.Replace("\\n", "\n"),
                    worker.Name, projectNames);
            }
            else
            {
                return string.Format(StringTable.DeleteEmployeeConfirmation, worker.Name);
            }
        }
    }
}
