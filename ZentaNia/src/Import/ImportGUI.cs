/*
 * Runs an import as a loop driven by subclasses. GetProjects supplies the work, and VerifyProjects
 * may cancel it, in which case Execute returns null. Otherwise PerformImport runs under a progress
 * monitor and writes to a fresh Log, and the ImportComplete hook follows. If the Log holds errors,
 * DisplayError decides whether to repeat the whole cycle, starting again from GetProjects.
 */
using System;
using System.Windows;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Messages;
using ZentaNia.Model;

namespace ZentaNia.Import
{
	public abstract class ImportGUI
	{
		/// <summary>
		/// Replaced on every attempt; DisplayError overrides read it, so it is already set for the
		/// current attempt when they run.
		/// </summary>
		public Protocol Log { get; private set; }

		public Protocol Execute(ProjectsDataModel model, Window parentWindow, DateTime today)
		{
			bool repeatImport = true;
			do
			{
				var todo = GetProjects(model, parentWindow);
				if (!VerifyProjects(ref todo))
				{
					return null;
				}

				var work = new LongWorkItem();
				Log = Protocol.Open(StringTable.Import);
				using (new ProgressMonitorAction(work))
				{
					DataImporter.PerformImport(model, todo, Log, work, App.Me.StoragePath, today);
				}

				ImportComplete(model);

				if (Log.HasError)
				{
					// The owner window is brought to the front before the error dialog is shown.
					parentWindow.Activate();
					var action = DisplayError(parentWindow);
					repeatImport = (action == ErrorAction.Retry);
				}
				else
				{
					repeatImport = false;
				}
			} while (repeatImport);
			return Log;
		}

		protected abstract ErrorAction DisplayError(Window parent);

		/// <summary>
		/// The default rejects only a null list; an empty array passes and the import still runs.
		/// </summary>
		protected virtual bool VerifyProjects(ref ImportedProject[] todo)
		{
			if (todo == null)
			{
				return false;
			}
			return true;
		}

		protected enum ErrorAction
		{
			None = 0,
			Retry = 1,
		}
		protected abstract ImportedProject[] GetProjects(ProjectsDataModel model, Window parent);

		protected virtual void ImportComplete(ProjectsDataModel target)
		{
		}

	}
}
