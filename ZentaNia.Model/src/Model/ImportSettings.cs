using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ExternalProjectImporter;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    /// <summary>
    /// Where a project is imported from: the provider, the address and login, the project's name
    /// there, and which imported performer became which worker. ToString gives the text the
    /// string constructor reads back; the bridge stores it in the project's system tag.
    /// </summary>
    public class ImportSettings : NotifyPropertyChanged
    {
        public ImportSettings()
        {
            _provider = ProjectDataProvider.DisabledProvider;
        }

        /// <summary>An empty or null text gives the settings of a project that is not imported.</summary>
        public ImportSettings(string serialized) : this()
        {
            if (string.IsNullOrEmpty(serialized))
                return;
            var x = XElement.Parse(serialized);
            _provider = ProjectDataProvider.ProviderByName(x.ReadAttribute("Provider")) ?? ProjectDataProvider.DisabledProvider;
            _url = x.ReadAttribute("Url");
            Login = x.ReadAttribute("Login");
            Password = x.ReadAttribute("Password");
            _projectName = x.ReadAttribute("ProjectName");
            Uri = x.ReadAttribute("Uri");
            TakeIntoPerformerEfficiency = (bool)x.Attribute("TakeIntoPerformerEfficiency");
            foreach (var p in x.Elements("Performer"))
                PerformersToWorkers[p.ReadAttribute("ID")] = p.ReadAttribute("Worker");
        }

        public override string ToString()
        {
            var x = new XElement("ImportSettings",
                new XAttribute("Provider", Provider.Name),
                new XAttribute("TakeIntoPerformerEfficiency", TakeIntoPerformerEfficiency),
                PerformersToWorkers.Select(p => new XElement("Performer", new XAttribute("ID", p.Key), new XAttribute("Worker", p.Value))));
            // Attributes of null values are left out and read back as null.
            x.SetAttributeValue("Url", Url);
            x.SetAttributeValue("Login", Login);
            x.SetAttributeValue("Password", Password);
            x.SetAttributeValue("ProjectName", ProjectName);
            x.SetAttributeValue("Uri", Uri);
            return x.ToString(SaveOptions.DisableFormatting);
        }

        private ProjectDataProvider _provider;
        public ProjectDataProvider Provider
        {
            get { return _provider; }
            set
            {
                _provider = value;
                Modified("Provider");
            }
        }

        private string _url;
        /// <summary>The server address, or the folder of the project file.</summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                Modified("Url");
            }
        }

        private string _projectName;
        /// <summary>The project's title on the server, or the project file's name.</summary>
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                _projectName = value;
                Modified("ProjectName");
            }
        }

        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>The address the last import read the project from.</summary>
        public string Uri { get; set; }

        public bool TakeIntoPerformerEfficiency { get; set; }

        private Dictionary<string, string> _performersToWorkers = new Dictionary<string, string>();
        /// <summary>Imported performer ID to worker ID.</summary>
        public IDictionary<string, string> PerformersToWorkers
        {
            get { return _performersToWorkers; }
        }

        public bool IsEnabled
        {
            get { return Provider != null && Provider.Type != ProjectDataProvider.ProviderType.Disabled; }
        }

        public bool IsFileSystem
        {
            get { return Provider != null && Provider.Type == ProjectDataProvider.ProviderType.FileSystem; }
        }

        public string Summary
        {
            get { return Provider.FormatExternalProjectSummary(ProjectName); }
        }

        private List<ExternalProject> _availableProjects;
        /// <summary>The projects the source offered at the last RefreshAvailableProjectsList.</summary>
        public IEnumerable<ExternalProject> AvailableProjects
        {
            get { return _availableProjects; }
        }

        public void RefreshAvailableProjectsList(bool force, bool findInSubFolders)
        {
            if (force || _availableProjects == null)
            {
                _availableProjects = Provider.GetAllProjects(Url, Login, Password, findInSubFolders).ToList();
                Modified("AvailableProjects");
            }
        }

        /// <summary>A file provider's importer opens the project file itself.</summary>
        public IExternalProjectImporter CreateImporter()
        {
            return Provider.CreateImporter(IsFileSystem ? Path.Combine(Url, ProjectName) : Url, Login, Password);
        }

        public ExternalProject GetExternalProject()
        {
            return Provider.GetExternalProject(Url, ProjectName, Login, Password);
        }

        /// <summary>Both settings name the same project of the same source.</summary>
        public bool AreSame(ImportSettings other)
        {
            return other != null && Provider == other.Provider && Url == other.Url && ProjectName == other.ProjectName;
        }

        public string GetPrjNameWithoutExt()
        {
            return IsFileSystem ? Path.GetFileNameWithoutExtension(ProjectName) : ProjectName;
        }
    }
}
