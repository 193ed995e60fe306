using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace ZentaNia.Core
{
    /// <summary>The culture the program runs in, chosen in the settings.</summary>
    public static class LocalizationTools
    {
        static CultureInfo _defaultCulture;

        /// <summary>
        /// The cultures the installation has a folder for (e.g. "en-US" with its resources and
        /// samples).
        /// </summary>
        public static IEnumerable<CultureInfo> GetSupportedCultures(string installPath)
        {
            var names = new HashSet<string>(CultureInfo.GetCultures(CultureTypes.AllCultures)
                .Where(c => c.Name.Length > 0).Select(c => c.Name.ToLowerInvariant()));
            return Directory.GetDirectories(installPath).Select(Path.GetFileName)
                .Where(name => names.Contains(name.ToLowerInvariant()))
                .Select(CultureInfo.GetCultureInfo);
        }

        /// <summary>The culture of new threads; an empty name keeps the system's.</summary>
        public static void SetDefaultCulture(string name)
        {
            _defaultCulture = string.IsNullOrEmpty(name) ? null : CultureInfo.GetCultureInfo(name);
        }

        public static void InitCurrentThreadCulture()
        {
            InitThreadCulture(Thread.CurrentThread);
        }

        public static void InitThreadCulture(Thread thread)
        {
            if (_defaultCulture == null)
                return;
            thread.CurrentCulture = _defaultCulture;
            thread.CurrentUICulture = _defaultCulture;
        }

        /// <summary>
        /// Makes WPF elements format dates and numbers in the current culture rather than in
        /// en-US, the default of their Language.
        /// </summary>
        public static void OverrideLanguageMetadata()
        {
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }
    }
}
