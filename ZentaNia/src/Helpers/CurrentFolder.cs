/*
 * Temporarily switches the process-wide current directory and restores the previous one on
 * Dispose, so a using block scopes the change.
 */
using System;

namespace ZentaNia.Helpers
{
    /// <summary>
    /// Use this class with using construction.
    /// </summary>
    class CurrentFolder : IDisposable
    {
        string _oldFolder;

        public CurrentFolder(string newFolder)
        {
            _oldFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = newFolder;
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (!string.IsNullOrEmpty(_oldFolder))
            {
                Environment.CurrentDirectory = _oldFolder;
                // Clearing the saved folder makes any repeated Dispose do nothing.
                _oldFolder = null;
            }
        }

        #endregion
    }
}
