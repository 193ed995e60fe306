/*
 * Re-imports one existing project using its stored import settings. Nothing is imported if the
 * project is null, new, or has import disabled. A manually edited project needs user confirmation
 * first. On error the first error message is shown, and no retry is offered.
 */
using System.Linq;
using System.Windows;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Model;

namespace ZentaNia.Import
{
	public class ImportOneProject : ImportGUI
	{
		private Project _p;

		public ImportOneProject(Project prj)
		{
			_p = prj;
		}

		protected override ErrorAction DisplayError(Window parent)
		{
			// FindError may yield null, in which case no window is shown.
			var msg = Log.FindError();
			if (msg != null)
			{
				PPExceptionWindow.Display(StringTable.ImportFailed, msg, parent);
			}
			// Always None, so Execute never repeats for a single project.
			return ErrorAction.None;
		}

		protected override ImportedProject[] GetProjects(ProjectsDataModel model, Window parent)
		{
			if (_p == null || _p.IsNew || !_p.ImportSettings.IsEnabled)
			{
				return null;
			}

			return new[] { new ImportedProject { Source = _p.ImportSettings, Target = _p, Name = _p.Name } };
		}

		protected override bool VerifyProjects(ref ImportedProject[] todo)
		{
			if (!base.VerifyProjects(ref todo))
			{
				return false;
			}

			if (todo.Any(t => (t.Target != null) && t.Target.IsManualChanged))
			{
				// GetProjects builds exactly one entry, so Single below names that project.
				Verify.IsTrue(todo.Count() == 1);
				string message = string.Format(StringTable.ImportProjectManualEdit, todo.Single().Name);
				if (!ConfirmationWindow.Confirm(StringTable.ConfirmationHeader, message, StringTable.DoImportData))
				{
					return false;
				}
			}
			return true;
		}
	}
}
