/*
 * Builds FailMessage values that pair a localized description of what went wrong with a localized
 * hint on how to fix it, both read through RStrings.GetString from StringResource keys. Some
 * messages take a value, such as a file name, URL, directory, source or application name, which
 * String.Format places into the description text only; the fix text is never formatted. The nested
 * Import class groups the messages for failures while importing from an external source. Every
 * property and method builds a new FailMessage on each call, so nothing is cached or shared
 * between callers.
 */
using System;
using System.Text;
using ZentaNia.Elements;
using ZentaNia.Model;

namespace ZentaNia.Factory
{
    /// <summary>
    /// Provides user friendly messages about validation fails. 
    /// </summary>
    public static class ErrMessages
    {
        /// <summary>
        /// Shorthand for the common case of a description and fix with no inserted values; only
        /// LoginNotSpecified uses it.
        /// </summary>
        private static FailMessage CreateMessage(StringResource stringWhat, StringResource StringFix)
        {
            return new FailMessage(RStrings.GetString(stringWhat), RStrings.GetString(StringFix));
        }

        public static FailMessage ProjectNameShouldNotBeEmpty 
        { 
            get { return new FailMessage(RStrings.GetString(StringResource.ProjectNameNotSpecified), RStrings.GetString(StringResource.SpecifyProjectName)); } 
        }

        public static FailMessage EmployeeNameShouldNotBeEmpty
        { 
            get { return new FailMessage(RStrings.GetString(StringResource.EmployeeNameNotSpecified), RStrings.GetString(StringResource.SpecifyEmployeeName)); } 
        }

        internal static FailMessage ProjectFileNotExist(string fileName)
        {
            // The file name fills the first placeholder of the resource text.
            return new FailMessage(String.Format(RStrings.GetString(StringResource.FileUnavailable), fileName), RStrings.GetString(StringResource.SpecifyExistingFile));
        }

        internal static FailMessage UrlIsNotWeb(string Url)
        {
            return new FailMessage(String.Format(RStrings.GetString(StringResource.StringIsNotWebUrl), Url), RStrings.GetString(StringResource.SpecifyValidWebUrl));
        }

        /// <summary>
        /// Returns exactly the UrlIsNotWeb message, so a caller cannot tell a badly formed URL from
        /// a non-web one.
        /// </summary>
        internal static FailMessage UrlFormatIsInvalid(string Url)
        {
            return UrlIsNotWeb(Url);
        }

        internal static FailMessage DirNotFound(string Url)
        {
            return new FailMessage(String.Format(RStrings.GetString(StringResource.DirNotFound), Url), RStrings.GetString(StringResource.SpecifyExistingDir));
        }

        public static FailMessage LoginNotSpecified()
        {
            return CreateMessage(StringResource.LoginNotSpecified, StringResource.SpecifyLogin);
        }


        public static class Import
        {
            internal static FailMessage Unexpected(string source, string error)
            {
                // The description takes two values: the source first, then the error text.
                return new FailMessage(String.Format(RStrings.GetString(StringResource.ImportUnexpected), source, error), RStrings.GetString(StringResource.RetryAndContactAuthors));
            }

            internal static FailMessage ProjectUnavailableNow(string source)
            {
                return new FailMessage(String.Format(RStrings.GetString(StringResource.sourceUnavailable), source), RStrings.GetString(StringResource.tryImportLater));
            }

            internal static FailMessage TimeoutOccured(string source)
            {
                return new FailMessage(String.Format(RStrings.GetString(StringResource.timeoutOccured), source), RStrings.GetString(StringResource.RetryAndContactAuthors));
            }

            internal static FailMessage SystemNotSupportsConnection(string source)
            {
                return new FailMessage(string.Format(RStrings.GetString(StringResource.systemNotSupportConnection), source), RStrings.GetString(StringResource.EnableAPI));
            }

            internal static FailMessage AccessDenied(string source)
            {
                return new FailMessage(string.Format(RStrings.GetString(StringResource.AccessDenied), source), RStrings.GetString(StringResource.VerifyCredentials));
            }

            internal static FailMessage ApplicationAnavailable(string applicationName)
            {
                return new FailMessage(string.Format(RStrings.GetString(StringResource.ApplicationUnavailable), applicationName), RStrings.GetString(StringResource.InstallAppAndRetry));
            }
        }
    }
}
