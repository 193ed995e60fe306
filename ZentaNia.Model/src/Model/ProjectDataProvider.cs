/*
 * Keeps a fixed registry of external project sources, each pairing a display name, a kind (file
 * system or web) and a factory delegate that builds an importer from a location, a login and a
 * password. GetAllProjects lists the projects of a source: file sources scan a directory for
 * matching files, and web sources build an importer through CreateImporter and return its project
 * list. GetExternalProject resolves one project by name through the same importer path.
 * CreateImporter checks the location for the source's kind before calling the factory, and
 * importer failures become OperationFailedException with a message chosen by CreateFailMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExternalProjectImporter;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Factory;
using ZentaNia.Debug;

namespace ZentaNia.Model
{
    public class ProjectDataProvider
    {
        /// <summary>
        /// The aliases share values with the main members, so None equals Disabled, File equals
        /// FileSystem and Http equals Web, and the switch cases on the main names also match the
        /// aliases.
        /// </summary>
        public enum ProviderType { Disabled, FileSystem, Web, None = Disabled, File = FileSystem, Http = Web };

        /// <summary>
        /// Its factory is null; GetAllProjects returns an empty list for it, and CreateImporter
        /// rules out the Disabled type before any factory call.
        /// </summary>
        public static readonly ProjectDataProvider DisabledProvider = new ProjectDataProvider(RStrings.GetString(StringResource.Unspecified), ProjectDataProvider.ProviderType.Disabled, null);
        /// <summary>
        /// Static initializers run in textual order, so DisabledProvider is already set when this
        /// list is built. Each factory receives location, login and password, and the file-based
        /// factories use only the location. Only the file-based entries set FileFilter, so it stays
        /// null for web entries.
        /// </summary>
        private static List<ProjectDataProvider> _supportedProviders = new List<ProjectDataProvider> 
                                                                           {
                                                                               DisabledProvider,
                                                                               new ProjectDataProvider("MS Project", ProviderType.FileSystem, (x, y, z) => new MppImporter.MppFileImporter(x))
                                                                                   {FileFilter = "*.mpp", SupportsHours = true},
                                                                               new ProjectDataProvider("MS Project Server", ProviderType.Web, (x, y, z) => new MsProjectServer2007Import.ProjectServer2007Importer(x, y, z)){SupportsHours = true},
                                                                               new ProjectDataProvider("Basecamp", ProviderType.Web, (x, y, z) => new BasecampImport.BcImporter(x, y, z)) {SupportsHours = false},
                                                                               new ProjectDataProvider("Jira", ProviderType.Web, 
                                                                                                       (x, y, z) => new JiraImport.JiraImporter(x, y, z, JiraImport.JiraVersion.Jira4)){SupportsHours = false},
                                                                               new ProjectDataProvider("Trac", ProviderType.Web,
                                                                                                       (x,y,z) => new TracImport.TracImporter(x, y, z)){SupportsHours = true},
                                                                               new ProjectDataProvider("Team Foundation Server", ProviderType.Web, (x, y, z) => new TeamFoundationServerImport.TFSImporter(x, y, z)){SupportsHours = false},
                                                                               new ProjectDataProvider(DebugProviderName, ProviderType.FileSystem, (x, y, z) => new DebugImporter(x)) {FileFilter = "*.xml", SupportsHours = true}    
                                                        
                                                                           };

        /// <summary>
        /// Single throws if no registered provider, or more than one, carries this name.
        /// </summary>
        public static ProjectDataProvider DebugProvider()
        {
            return Providers.Single(x => x.Name == DebugProviderName);
        }

        public const string DebugProviderName = "InternalXML";

        /// <summary>
        /// The constructor is private, so the static list is the only place instances are made; the
        /// object initializers there may still use the private setters.
        /// </summary>
        private ProjectDataProvider(string nm, ProjectDataProvider.ProviderType tp, Func<string, string, string, IExternalProjectImporter> ctor)
        {
            Name = nm;
            Type = tp;
            _ctor = ctor;
        }

        /// <summary> True if external importer provide access to work hours</summary>
        public bool SupportsHours { get; private set;}

        private Func<string, string, string, IExternalProjectImporter> _ctor;
        public static IEnumerable<ProjectDataProvider> Providers
        {
            // The read-only wrapper stops callers from changing the list, but it still shows
            // providers that AddProvider appends later.
            get { return _supportedProviders.AsReadOnly(); }
        }
        private static void AddProvider(ProjectDataProvider provider)
        {
            _supportedProviders.Add(provider);
        }

        public static ProjectDataProvider ProviderByName(string name)
        {
            // Unlike DebugProvider, an unknown name yields null rather than an exception, and the
            // match is case-sensitive.
            return Providers.FirstOrDefault(x => x != null && x.Name == name);
        }

        public ExternalProject GetExternalProject(string Url, string Name, string login, string Password)
        {
            FileInfo file;
            switch (Type)
            {
                case ProviderType.FileSystem:
                    // For file sources Url is a directory and Name is a file name matched without
                    // regard to case, so "A.MPP" finds "a.mpp". Single throws when no file
                    // matches.
                    file = new DirectoryInfo(Url).GetFiles().Single(x => String.Compare(x.Name, Name, true) == 0);
                    // The chosen file must hold exactly one project, or Single throws.
                    return CreateImporter(file.FullName, login, Password).ProjectList.Single();
                case ProviderType.Web:
                    // Web sources match the title exactly, and exactly one project may carry it.
                    return CreateImporter(Url, login, Password).ProjectList.Single(x => x.ProjectTitle == Name);
                default:
                    Verify.Fail(RStrings.GetString(StringResource.UnsupportedAction));
                    return null;
            }
        }

        public IEnumerable<ExternalProject> GetAllProjects(string Url, string login, string password, bool findInSubFolders)
        {
            switch (Type)
            {
                case ProviderType.FileSystem:
                    DirectoryInfo directory;
                    // Both a path the DirectoryInfo constructor rejects and a directory that does
                    // not exist end up as the same not-found failure, with the original exception
                    // kept as the inner one.
                    try
                    {
                        directory = new DirectoryInfo(Core.Strings.RemoveQuotesAndTrim(Url));
                        if (!directory.Exists)
                        {
                            throw new System.IO.DirectoryNotFoundException();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new OperationFailedException(ErrMessages.DirNotFound(Url), ex);
                    }
                    // Web providers have no filter, so a fallback pattern is supplied here.
                    string fileFilter = Strings.OrIfEmpty(FileFilter, "*.*");
                    FileInfo[] files = null;
                    if (findInSubFolders)
                    {
                        // The recursive scan skips, without error, any directory whose listing
                        // throws UnauthorizedAccessException, so the result can be partial.
                        files = directory.GetFilesRecursive(fileFilter);
                    }
                    else
                    {
                        files = directory.GetFiles(Strings.OrIfEmpty(FileFilter, "*.*"));
                    }                    
                    // Each file becomes a project whose title is the bare file name and whose id
                    // is the full path.
                    return from x in files select new ExternalProject { ProjectTitle = x.Name, ProjectId = x.FullName };
                case ProviderType.Web:
                    // CreateImporter sits outside the try because it already wraps its own
                    // importer failures.
                    IExternalProjectImporter importer = CreateImporter(Url, login, password);
                    try
                    {
                        return importer.ProjectList;
                    }
                    catch (ExternalImportException ee)
                    {
                        // An empty project name makes the message's summary just the provider
                        // name.
                        throw new OperationFailedException(CreateFailMessage(ee, String.Empty, Url));
                    }
                case ProviderType.Disabled:
                    // Disabled sources return an empty sequence rather than failing.
                    return Enumerable.Empty<ExternalProject>();
                default:
                    Verify.Fail(RStrings.GetString(StringResource.UnsupportedAction));
                    return null;
            }
        }

        public IExternalProjectImporter CreateImporter(string Url, string login, string password)
        {            
            Contract.AreNotEqual(Type, ProviderType.Disabled);
            Contract.IsNotEmpty(Url);
            switch (Type)
            {
                case ProviderType.FileSystem:
                    // The cleaned path replaces Url, so the factory receives the trimmed, unquoted
                    // path.
                    Url = Core.Strings.RemoveQuotesAndTrim(Url);
                    if (!new FileInfo(Url).Exists) 
                    {
                        throw new OperationFailedException(ErrMessages.ProjectFileNotExist(Url));
                    };
                    break;
                case ProviderType.Web:
                    // Only the URL and login are checked; an empty password is passed on
                    // unchanged.
                    CheckIsValidWebUrl(Url);
                    CheckIsValidLogin(login);
                    break;
                default:
                    Verify.Fail(RStrings.GetString(StringResource.UnsupportedAction));
                    break;
            }
            try
            {
                // Only ExternalImportException is translated; any other exception from the factory
                // propagates as it is.
                return _ctor(Url, login, password);
            }
            catch (ExternalImportException ee)
            {
                throw new OperationFailedException(CreateFailMessage(ee, String.Empty, Url));
            }
            
        }

        /// <summary>
        /// For a provider named "InternalXML" and project "plan.xml" this returns
        /// "InternalXML(plan.xml)", with no space; a null or empty name returns the provider name
        /// alone.
        /// </summary>
        public string FormatExternalProjectSummary(string ProjectName)
        {
            if (String.IsNullOrEmpty(ProjectName))
            {
                return Name;
            }
            else
            {
                return Name + "(" + ProjectName + ")";
            }

        }

        private static void CheckIsValidLogin(string login)
        {
            // Null and empty logins are rejected, but a login of only spaces passes.
            if (string.IsNullOrEmpty(login))
            {
                throw new OperationFailedException(ErrMessages.LoginNotSpecified());
            }
        }

        public static void CheckIsValidWebUrl(string Url)
        {
            try
            {
                Uri uri = new Uri(Url);
                if ((String.IsNullOrEmpty(uri.Scheme) == false) && (uri.Scheme != Uri.UriSchemeHttp) && (uri.Scheme != Uri.UriSchemeHttps))
                {
                    throw new OperationFailedException(ErrMessages.UrlIsNotWeb(Url));
                }
            }
            catch (UriFormatException ufe)
            {
                throw new OperationFailedException(ErrMessages.UrlFormatIsInvalid(Url), ufe);
            }

        }


        public string Name { get; private set; }
        public ProviderType Type { get; private set; }
        public string FileFilter { get; private set; }

        /// <summary>
        /// Most events report the provider-and-project summary. A wrong URL syntax reports the URL,
        /// a missing external program reports the importer's own message, and unlisted events fall
        /// back to a generic message that carries all nested messages.
        /// </summary>
        internal FailMessage CreateFailMessage(ExternalImportException externalImportException, string projectName, string projectUrl)
        { 
            switch (externalImportException.Event)
            {
                case ExceptionEvent.WrongUrlSyntax:
                    return ErrMessages.UrlFormatIsInvalid(projectUrl);
                case ExceptionEvent.ServerUnavailableNow:
                    return ErrMessages.Import.ProjectUnavailableNow(FormatExternalProjectSummary(projectName));
                case ExceptionEvent.Timeout:
                    return ErrMessages.Import.TimeoutOccured(FormatExternalProjectSummary(projectName));
                case ExceptionEvent.ServerOrSoftwareDoesNotSupportConnection:
                    return ErrMessages.Import.SystemNotSupportsConnection(FormatExternalProjectSummary(projectName));
                case ExceptionEvent.AccessDenied:
                    return ErrMessages.Import.AccessDenied(FormatExternalProjectSummary(projectName));
                case ExceptionEvent.ExternalProgrammNotInstalled:
                    return ErrMessages.Import.ApplicationAnavailable(externalImportException.Message);
                default:
                    return ErrMessages.Import.Unexpected(FormatExternalProjectSummary(projectName), externalImportException.AllMessages());
            }
        }
    }
}
