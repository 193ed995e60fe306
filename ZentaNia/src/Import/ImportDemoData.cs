/*
 * Builds the import list for demo projects from a "projectlist.xml" manifest in the folder given
 * to the constructor, then hands it to the shared import loop as a MultiImport with isImport true.
 * Each <project> element's "path" attribute, resolved against that folder, and its "name"
 * attribute become one ImportedProject. Its source settings select the provider named by
 * DebugProviderName and point at that file. GetProjects returns null when the manifest is missing
 * or lists no projects, which makes Execute stop before importing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Import
{
	public class ImportDemoData : MultiImport
	{
		private string _demoPath;

		public ImportDemoData(string demoDataPath)
			: base(true)
		{
			_demoPath = demoDataPath;
		}

		protected override ImportedProject[] GetProjects(ProjectsDataModel model, Window parent)
		{
			string importManifest = Path.Combine(_demoPath, "projectlist.xml");
			if (!File.Exists(importManifest))
			{
				return null;
			}

			var rootEl = XDocument.Load(importManifest).Root.Elements("project");
			var lst = rootEl.Select(projSource => createProjectFromElement(projSource));
			if (!lst.Any())
			{
				return null;
			}

			// Set only when at least one project is listed, so an empty manifest leaves the model
			// untouched.
			model.EmploymentsData.ReportDate = new DateTime(2010, 1, 1);

			return lst.ToArray();
		}

		private ImportedProject createProjectFromElement(XElement projSource)
		{
			// Path.Combine returns the attribute unchanged if it is already a rooted path;
			// otherwise it is taken as relative to the demo folder.
			string projectPath = Path.Combine(_demoPath, projSource.ReadAttribute("path"));
			string name = projSource.ReadAttribute("name");
			return createProjectFromFile(name, projectPath);
		}

		private ImportedProject createProjectFromFile(string name, string filePath)
		{
			// When the name attribute yields an empty name, the alternative passed to OrIfEmpty is
			// the file name without its extension, e.g. "Alpha" for ".../Alpha.xml".
			var proj = new ImportedProject
			{
				Name = name.OrIfEmpty(Path.GetFileNameWithoutExtension(filePath)),
				Source = createSettingsFromFile(filePath),
			};
			return proj;
		}

		private ImportSettings createSettingsFromFile(string filePath)
		{
			// The same path is split three ways: Uri keeps the full path, Url its directory and
			// ProjectName the file name with extension.
			return new ImportSettings
			{
				Provider = ProjectDataProvider.ProviderByName(ProjectDataProvider.DebugProviderName),
				Uri = filePath,
				Url = Path.GetDirectoryName(filePath),
				ProjectName = Path.GetFileName(filePath),
			};
		}
	}
}
