/*
 * Shared base for the storage actions. The host control sets the four service properties. After
 * that, Activated, TargetFolderSelected and BrowseFolderClicked each validate them and route a
 * chosen folder to the subclass's OnFolderSelected. The subclass reports through its out flag
 * whether to ask again: from the browser this repeats the dialog, and from a history click it
 * calls Activated again. Subclasses call Current2Opened to record the current storage before
 * replacing it.
 */
using ZentaNia.Core;
using System;

namespace ZentaNia.Elements
{
    internal abstract class SMStrategyBase : ISMStrategy
    {
        protected abstract void OnFolderSelected(string path, out bool bRetry);
        protected abstract bool IsEmptyFolderSupported { get; }
        protected abstract bool HasFoldersHistory { get; }
        protected void Validate()
        {
            Verify.IsNotNull(Host);
            Verify.IsNotNull(Resources);
            Verify.IsNotNull(GUI);
            Verify.IsNotNull(FolderTools);
        }
        #region ISMStrategy Members

        public IFolderTools FolderTools { get; set; }
        public ISMHost Host { get; set; }
        public ISMResources Resources { get; set; }
        public ISMGUIHost GUI { get; set; }
        public void Activated()
        {

            Validate();
            // Without history, the browser opens at once and cancelling it ends the action. With
            // history, nothing happens here and the user picks from the list.
            if (!HasFoldersHistory && !this.BrowseFolderClicked())
            {
                this.Host.CancelCurrentAction();
            }
        }

        public void TargetFolderSelected(string path)
        {
            Validate();

            bool bRetrySelect = false;
            OnFolderSelected(path, out bRetrySelect);
            if (bRetrySelect)
            {
                // Re-entering Activated reopens the browser only when HasFoldersHistory is false.
                Activated();
            }
        }

        public bool BrowseFolderClicked()
        {
            this.Validate();

            bool bRetryBrowse = true;
            string path;
            try
            {
                // Starts the dialog one level above the current storage. If that throws, for
                // example for a root such as C:\ where Directory.GetParent returns null, the
                // storage path itself is used.
                path = FolderTools.ParentOf(Host.CurrentStoragePath);
            }
            catch (Exception)
            {
                path = Host.CurrentStoragePath;
            }
            do
            {
                // The dialog updates path by ref, so a retry starts at the last chosen folder.
                if (!GUI.ShowFolderBrowserDialog(ref path, IsEmptyFolderSupported))
                    return false;
                OnFolderSelected(path, out bRetryBrowse);
            } while (bRetryBrowse);
            return true;
        }
        protected void Current2Opened()
        {
            Host.Histories.Opened.
                AddItem(new StorageHistoryItem(Host.CurrentStoragePath, Host.CurrentStorageName));
        }

        protected void OpenStorageIn(string path)
        {
            Current2Opened();
            Host.OpenStorage(path);

        }
        #endregion
    }
}
