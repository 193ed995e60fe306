/*
 * Handles a folder chosen for a new storage. It rejects a missing folder, the current storage
 * folder, any folder inside it and any folder that contains it. In an empty folder it creates the
 * storage at once. For a non-empty folder it shows a flow message, and ProcessMessageResult turns
 * the chosen link into an action. Each helper's return value decides whether the base class asks
 * for another folder. Before any create or open, Current2Opened records the current storage in the
 * Opened history.
 */
using ZentaNia.Core;
using System.Windows;

namespace ZentaNia.Elements
{
   internal class CreateStorageStrategy : SMStrategyBase
    {
        /// <summary>
        /// Asks before wiping the folder. Returns false without touching it when the user declines,
        /// and true after ClearFolder has run.
        /// </summary>
        private bool ClearFolderWithConfirmation(string path)
        {
            Contract.IsNotEmpty(path);
            if (!GUI.Confirm(StringTable.ConfirmationHeader, string.Format(StringTable.DeleteFilesInFolderConfirmation, path), StringTable.Delete))
                return false;
            FolderTools.ClearFolder(path); return true;
        }
        private bool CreateOrOpen(string path)
        {
            // The message's link named link4 is filled with the path, so the user sees which
            // storage folder was chosen.
            var fdoc = Resources.LoadFlowDocumentAndReplace("AskForClearOrOpenDbFolder", "link4", path);
            var res = GUI.DisplayFlowMessage(fdoc);
            return ProcessMessageResult(path, res);
        }

        private bool ClearOrSelect(string path)
        {

            var fdoc = Resources.LoadFlowDocumentAndReplace("AskForClearOrSelectOtherFolder", "link3", path);
            string res = GUI.DisplayFlowMessage(fdoc);
            return ProcessMessageResult(path, res);
        }

        /// <summary>
        /// Maps a message result to an action and returns true when the result was handled, so the
        /// caller stops retrying. "new" returns true even when the clear is declined, and then
        /// nothing is created. Null or any other text returns false, which makes OnFolderSelected
        /// ask for a folder again.
        /// </summary>
        private bool ProcessMessageResult(string path, string result)
        {
            if (result != null)
            {
                switch (result)
                {
                    case "new":
                        if (ClearFolderWithConfirmation(path))
                        {
                            Current2Opened();
                            Host.CreateStorage(path);
                        }
                        return true;
                    case "cancel":
                        Host.CancelCurrentAction();
                        return true;
                    case "open":
                        OpenStorageIn(path);
                        return true;
                }
            }
            return false;
        }

        protected override void OnFolderSelected(string path, out bool bRetrySelect)
        {
            // Starts as retry, so each early return below sends the user back to folder selection.
            // Only the empty-folder branch and a handled message clear it.
            bRetrySelect = true;
            if (!FolderTools.IsExists(path))
            {
                GUI.ShowNotification(string.Format(StringTable.FolderNotAccessible, path));
                return;
            }

            // These checks come first, so a folder that equals, lies under or contains the current
            // storage never reaches the create, open or clear paths below.
            if (FolderTools.PathEquals(path, Host.CurrentStoragePath) || FolderTools.IsChildOf(path, Host.CurrentStoragePath))
            {
                GUI.ShowNotification(StringTable.CantSelectExistingForCreateNew);
                return;
            }

            if (FolderTools.IsChildOf(Host.CurrentStoragePath, path))
            {
                GUI.ShowNotification(StringTable.CantSelectFolderContaingExistingStorage);
                return;
            }

            if (FolderTools.IsEmpty(path))
            {
                bRetrySelect = false;
                Current2Opened();
                Host.CreateStorage(path);
                return;
            }

            //not empty dir
            if (FolderTools.IsStorage(path))
            {
                // A storage folder offers opening it instead of clearing it. An unhandled message
                // result keeps the retry.
                bRetrySelect = !CreateOrOpen(path);
                return;
            }

            //not storage dir

            bRetrySelect = !ClearOrSelect(path);
        }
        protected override bool IsEmptyFolderSupported
        {
            get { return true; }
        }

        protected override bool HasFoldersHistory
        {
            get { return false; }
        }
    }
}
