/*
 * Holds the settings for importing projects from an external provider and builds the list of
 * importable projects from them. The settings round-trip through an XML string stored in the
 * application settings. The private constructor parses that string, and ToXmlString and SaveLast
 * write it back. Source path, login and password are kept per provider in a dictionary, so
 * switching Provider stores the old provider's values and brings back the new one's.
 * ReloadProjectsList asks the provider for its projects, matches them to existing projects, and
 * marks each one selected or ignored. The ignore list is synced from those selections before each
 * reload and each save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Lic.Core.System;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Model;
using ZentaNia.Properties;

namespace ZentaNia.Import
{
    /// <summary>
    /// target project source
    /// 1. Get data from the source
    /// </summary>
    public class ProjectsSource : NotifyPropertyChanged
    {
        ProjectDataProvider _provider;
        string _Path;
        string _Login;
        string _Password;
        bool _TakeIntoPerformerEfficiency;
        /// <summary>
        /// Per-provider source path, login and password, keyed by provider name. The Provider
        /// setter and ReloadProjectsList fill it, and Sources writes it to the "sources" element.
        /// </summary>
        readonly Dictionary<string, sourceParams> _sources = new Dictionary<string, sourceParams>();

        /// <summary>
        /// Names of projects the user left unselected, so a later reload starts them unselected
        /// again.
        /// </summary>
        readonly List<string> _ignoredProjects = new List<string>();
        readonly WeakObservableCollection<ImportedProject> _allProjects = new WeakObservableCollection<ImportedProject>();
        ZentaNia.Core.IReadOnlyCollection<ImportedProject> _externalProjectsView;


        #region paths and users

        /*
            <sources>
                <source provider="" source="" login="" password=""/>
            </sources>
        */

        void RestoreProviderSource()
        {
            // Copies the saved source, login and password of the current provider back into the
            // properties; if the provider has no entry, the current values stay as they are.
            sourceParams provSetts;
            if (_provider != null && _sources.TryGetValue(_provider.Name, out provSetts))
            {
                SourcePath = provSetts.Source;
                Login = provSetts.Login;
                Password = provSetts.Password;
            }
        }

        struct sourceParams
        {
            public string Source;
            public string Login;
            public string Password;
        }

        void SaveProviderSource()
        {
            if (_provider != null)
            {
                // Removes any existing entry and adds the new one, so the current values replace
                // whatever was stored for this provider name.
                if (_sources.ContainsKey(_provider.Name))
                    _sources.Remove(_provider.Name);

                _sources.Add(_provider.Name, new sourceParams { Source = SourcePath, Login = Login, Password = Password });
            }
        }

        XElement Sources()
        {
            XElement sources = new XElement("sources");
            foreach (var item in _sources)
            {
                // Null fields become empty attributes. The password goes through SavePwd, so the
                // XML holds its Base64 form rather than the text.
                sources.Add(new XElement("source", 
                    new XAttribute("provider", item.Key),
                    new XAttribute("source", item.Value.Source ?? string.Empty),
                    new XAttribute("login", item.Value.Login ?? string.Empty),
                    new XAttribute("password", SavePwd(item.Value.Password) ?? string.Empty)));
            }
            return sources;
        }

        static string SavePwd(string pwd)
        {
            // Null gives an empty string; otherwise the UTF-8 bytes are passed to Crypt32.Encrypt
            // and the result is Base64-encoded.
            if(pwd == null)
                return string.Empty;
            try
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(pwd);
                byte[] encData = Crypt32.Encrypt(data);
                return Convert.ToBase64String(encData);
            }
            catch (InvalidOperationException)
            {
                // SHOULD NOT BE HERE
                return string.Empty;
            }
        }

        static string RestorePwd(string pwd)
        {
            try
            {
                // Reverses SavePwd: Base64-decode, Crypt32.Decrypt, then UTF-8 decode; only
                // InvalidOperationException is turned into an empty string.
                byte[] encData = Convert.FromBase64String(pwd);
                byte[] decData = Crypt32.Decrypt(encData);
                return System.Text.Encoding.UTF8.GetString(decData);
            }
            catch (InvalidOperationException)
            {
                // SHOULD NOT BE HERE
                return string.Empty;
            }
        }

        #endregion

        public ProjectsSource() : this(string.Empty)
        {

        }

        private ProjectsSource(string xmlData)
        {
            // An empty settings string, as on a first run, gives a source with the disabled
            // provider and no other values.
            if (String.IsNullOrEmpty(xmlData))
            {
                Provider = ProjectDataProvider.DisabledProvider;
                return;
            }

            TextReader tr = new StringReader(xmlData);
            var prjSettElem = XDocument.Load(tr).Element("ProjectsSource");
            if (prjSettElem == null) return;

            // Provider is set before the other values and before the ignore list and sources are
            // loaded, because its setter clears the ignore list and project list. An unknown
            // provider name falls back to the disabled provider.
            Provider = ProjectDataProvider.ProviderByName(prjSettElem.Element("Provider").Value) ?? ProjectDataProvider.DisabledProvider;
            SourcePath = prjSettElem.Element("Path").Value;
            Login = prjSettElem.Element("Login").Value;
            Password = prjSettElem.Element("Password").Value;
            var fisf = prjSettElem.Element("FindInSubFolders");
            // A missing element reads as false; a present one must parse as "True" or "False".
            FindInSubFolders = fisf != null && Boolean.Parse(fisf.Value);
            var teet = prjSettElem.Element("TakeIntoPerformerEfficiency");
            TakeIntoPerformerEfficiency = teet != null && Boolean.Parse(teet.Value);

            _ignoredProjects.Clear();
            _ignoredProjects.AddRange(prjSettElem.Element("Ignore").Elements("project").Select(x => x.Value));

            // At this point _sources is still empty, so the Provider setter above saved and
            // restored nothing; the per-provider entries only take effect on later provider
            // switches.
            _sources.Clear();
            var srcs = prjSettElem.Element("sources");
            if (srcs != null)
                _sources.AddRange(srcs.Elements("source")
                    .Select(x=> new KeyValuePair<string, sourceParams>(x.ReadAttribute("provider"), new sourceParams{Source = x.ReadAttribute("source"), Login =  x.ReadAttribute("login"), Password = RestorePwd(x.ReadAttribute("password"))}))
                        .Where(kvp=> !string.IsNullOrEmpty(kvp.Key)));
        }

        public string ToXmlString()
        {
            // Here Password is written as a plain element, unlike the per-provider passwords in
            // the "sources" element.
            XDocument doc = new XDocument(new XElement("ProjectsSource",
                                                       new XElement("Provider", Provider.Name),
                                                       new XElement("Path", SourcePath),
                                                       new XElement("Login", Login),
                                                       new XElement("Password", Password),
                                                       new XElement("FindInSubFolders", FindInSubFolders.ToString()),
                                                       new XElement("TakeIntoPerformerEfficiency", TakeIntoPerformerEfficiency.ToString()),
                                                       IgnoreList(),
                                                       Sources()));
            return doc.ToString();
        }

        private XElement IgnoreList()
        {
            XElement result = new XElement("Ignore");
            foreach (var str in _ignoredProjects)
            {
                result.Add(new XElement("project", str));
            }
            return result;
        }

        #region properties

        public ProjectDataProvider Provider
        {
            get { return _provider; }
            set
            {
                // Order matters: the outgoing provider's values are saved under its own name
                // before _provider changes, and the incoming provider's saved values are restored
                // afterwards.
                SaveProviderSource();
                _ignoredProjects.Clear();
                _allProjects.Clear();

                _provider = value;
                Modified("Provider");

                RestoreProviderSource();
            }
        }

        public string SourcePath
        {
            get { return _Path; }
            set
            {
                // A new path makes both the loaded projects and the ignore list meaningless, so
                // both are cleared.
                _ignoredProjects.Clear();
                _allProjects.Clear();

                _Path = value;
                Modified("SourcePath");
            }
        }

        public string Login
        {
            get { return _Login; }
            set
            {
                _Login = value;
                Modified("Login");
            }
        }

        public string Password
        {
            get { return _Password; }
            set
            {
                _Password = value;
                Modified("Password");
            }
        }

        public bool TakeIntoPerformerEfficiency
        {
            get { return _TakeIntoPerformerEfficiency; }
            set
            {
                // Only a real change is pushed to the ImportSettings of every listed project and
                // raises the notification.
                if (_TakeIntoPerformerEfficiency != value)
                {
                    _TakeIntoPerformerEfficiency = value;
                    foreach (var proj in Projects)
                    {
                        proj.Source.TakeIntoPerformerEfficiency = value;
                    }
                    Modified("TakeIntoPerformerEfficiency");
                }
            }
        }

        public bool FindInSubFolders { get; set; }

        public Core.Weak.IWeakEvent TakeIntoPerformerEfficiencyTrigger
        {
            // Returns the Triggers entry under the same key that the setter passes to Modified, so
            // subscribers hear of changes to this flag.
            get { return Triggers["TakeIntoPerformerEfficiency"]; }
        }

        #endregion

        public static ProjectsSource GetLast()
        {
            // Reads the stored XML string; if it is empty, the result uses the disabled provider.
            return new ProjectsSource(Settings.Default.ProjectsSource);
        }

        /// <summary>
        /// Save current settings
        /// </summary>
        public void SaveLast()
        {
            // Syncs the ignore list from the current checkboxes first, so the saved XML reflects
            // what the user selected.
            RefreshIgnoredList();
            Settings.Default.ProjectsSource = ToXmlString();
            Settings.Default.Save();
        }

        public ZentaNia.Core.IReadOnlyCollection<ImportedProject> Projects
        {
            get
            {

                // Created once and kept, so callers hold a read-only view over _allProjects that
                // follows later Clear and AddRange calls.
                return _externalProjectsView ?? (_externalProjectsView = new WrapperCollection<ImportedProject>(_allProjects));
            }
        }

        internal void ReloadProjectsList(IEnumerable<Project> existingProjects)
        {
            using (var waitCursor = new OverrideCursor(System.Windows.Input.Cursors.Wait))
            {
                // Must run before the clear, because the selection state it reads lives only in
                // the current _allProjects.
                RefreshIgnoredList();
                _allProjects.Clear();
               
                // With no provider or no path, the list is left empty after the clear.
                if (Provider.Type == ProjectDataProvider.ProviderType.None || string.IsNullOrEmpty(SourcePath))
                    return;

                var newProjects = Provider.GetAllProjects(SourcePath, Login, Password, FindInSubFolders);

                var sources = newProjects.Select(externProj=>
                                                 new ImportSettings
                                                 {
                                                     Provider = Provider,
                                                     Login = Login,
                                                     Password = Password,
                                                     Url = GetValidUrl(externProj, Provider),
                                                     ProjectName = externProj.ProjectTitle,
                                                     TakeIntoPerformerEfficiency = TakeIntoPerformerEfficiency
                                                 });

                // ToList evaluates the lazy settings sequence once, so the loop below changes the
                // same ImportedProject objects that are added to the list.
                var newImports = sources
                                            .Select(
                                                    s => new ImportedProject
                                                         {
                                                             Source = s,
                                                             Target = existingProjects
                                                                 .FirstOrDefault(p => p.ImportSettings.AreSame(s)),
                                                             Name = s.GetPrjNameWithoutExt()
                                                         }).ToList();

                foreach (var ip in newImports)
                {
                    // Selected when not ignored and either new or matched to an active project.
                    // For example, an ignored name, or a match with an inactive project, starts
                    // unselected.
                    ip.IsSelected = !_ignoredProjects.Contains(ip.Source.ProjectName) 
                        && (ip.Target == null || ip.Target.State == PPMObjects.ProjectState.Active);

                    // A matched project shows the existing project's name instead of the name
                    // taken from the source.
                    if (ip.Target != null)
                        ip.Name = ip.Target.Name;
                }

                _allProjects.AddRange(newImports.OrderBy(x => x.OrderNo));

                // Records the values that just loaded successfully under the current provider's
                // name.
                SaveProviderSource();
            }
        }

        private string GetValidUrl(ExternalProjectImporter.ExternalProject externProj, ProjectDataProvider provider)
        {
            // For file providers the URL is the folder of the project file: a ProjectId of
            // C:\plans\a.mpp gives C:\plans. Other providers use SourcePath.
            if (provider.Type == ProjectDataProvider.ProviderType.File)
                //FileName
                return new System.IO.FileInfo(externProj.ProjectId).DirectoryName;
            else
                return SourcePath; 
        }

        private void RefreshIgnoredList()
        {
            // Example: ignored {A, B}, with A now selected and C unselected, gives {B} after this
            // line and {B, C} after the next.
            _ignoredProjects.RemoveAll(x=> _allProjects.Any(p=> p.Source.ProjectName == x && p.IsSelected));
            _ignoredProjects.AddRange(_allProjects.Where(p => !p.IsSelected).Select(p => p.Source.ProjectName));
        }
    }
}
