/*
 * Shared behaviour for imports covering several projects. Before importing, VerifyProjects asks
 * one confirmation that names every target with manual changes. After a failed import,
 * DisplayError turns the user's choice in ImportFailedMessage, or in the protocol view it can
 * open, into a retry or an end. ImportManyProjects lets the user pick projects in a dialog.
 * RefreshAllData reimports every active project with import enabled and passes false for isImport.
 */
using System;
using System.Linq;
using System.Windows;
using ZentaNia.Elements;
using ZentaNia.Messages;
using ZentaNia.Model;
using ZentaNia.Views;

namespace ZentaNia.Import
{
	public abstract class MultiImport : ImportGUI
	{
		/// <summary>
		/// Passed to ProtocolView.Display; true for ImportManyProjects, false for RefreshAllData.
		/// </summary>
		bool _IsIMport;

		protected MultiImport(bool isImport)
		{
			_IsIMport = isImport;
		}

		protected override ErrorAction DisplayError(System.Windows.Window parent)
		{
			var action = ImportFailedMessage.Display(parent);
			switch (action)
			{
				case ImportFailedMessage.Action.GoBack:
					return ErrorAction.Retry;
				case ImportFailedMessage.Action.ShowLog:
					var protocolDialog = new ProtocolView();
					var goBack = protocolDialog.Display(Log, _IsIMport, parent);
					// Display yields a nullable bool; only an explicit true means go back and
					// retry, while false or null ends the loop.
					if (goBack == true)
					{
						return ErrorAction.Retry;
					}
					return ErrorAction.None;
				case ImportFailedMessage.Action.None:
					return ErrorAction.None;
				default:
					// Any action value not listed above throws.
					throw new NotSupportedException();
			}
		}

		protected override bool VerifyProjects(ref ImportedProject[] todo)
		{
			if (!base.VerifyProjects(ref todo))
			{
				return false;
			}

			var changedProjs = todo.Where(t => (t.Target != null) && t.Target.IsManualChanged);
			if (changedProjs.Any())
			{
				// Materialized once so the count and the name list come from the same set.
				var lst = changedProjs.ToList();
				// One changed project uses the single-project text, two or more the plural text.
				string template = (lst.Count() > 1) ? StringTable.ImportManyProjectsManualEdit : StringTable.ImportProjectManualEdit;
				// Safe to aggregate because Any was true; names "A", "B" and "C" become "A, B, C".
				var nameList = lst.Select(x => x.Name).Aggregate((x, y) => x + ", " + y);
				string message = string.Format(template, nameList);
				if (!ConfirmationWindow.Confirm(StringTable.ConfirmationHeader, message, StringTable.DoImportData))
				{
					return false;
				}
			}
			return true;
		}
	}

	public class ImportManyProjects : MultiImport
	{
		public ImportManyProjects()
			: base(true)
		{
		}

		protected override ImportedProject[] GetProjects(ProjectsDataModel model, Window parent)
		{
			var choose = new ImportManyWindow { Owner = parent, ExistingProjects = model.Projects };
			// A cancelled dialog returns null, so Execute returns null without importing.
			return choose.ShowDialog() == true ? choose.GetProjectsForImport() : null;
		}
	}

	public class RefreshAllData : MultiImport
	{
		public RefreshAllData()
			: base(false)
		{
		}
		protected override ImportedProject[] GetProjects(ProjectsDataModel model, Window parent)
		{
			// Yields an empty array when nothing matches; base VerifyProjects accepts that, so the
			// import still runs.
			return model.Projects
				.Where(x => x.ImportSettings.IsEnabled && x.IsActive())
				.Select(x => new ImportedProject { Source = x.ImportSettings, Target = x, Name = x.Name }).ToArray();
		}
	}
}
