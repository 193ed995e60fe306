/*
 * Handles a folder chosen for opening an existing storage. A missing folder or a folder that is
 * not a storage is reported, and selection repeats. A storage folder is opened after the current
 * one is recorded in history. An empty folder gets a choice between creating a storage there,
 * picking another folder, or cancelling.
 */
using ZentaNia.Core;

namespace ZentaNia.Elements
{
    internal class OpenStorageStrategy : SMStrategyBase
    {
        protected override void OnFolderSelected(string path, out bool bRetry)
        {
            if (!FolderTools.IsExists(path))
            {
                bRetry = true;
                GUI.ShowNotification(string.Format(StringTable.FolderNotAccessible, path));
                return;
            }
            if (FolderTools.IsEmpty(path))
            {
                DecisionForEmptyFolder(path, out bRetry);
                return;
            }
            if (!FolderTools.IsStorage(path))
            {
                bRetry = true;
                NotifyNonDBFolder(path);
                return;
            }
            bRetry = false;
            OpenStorageIn(path);
        }

        private void NotifyNonDBFolder(string path)
        {
            var fdoc = Resources.LoadFlowDocumentAndReplace("SelectedNoStorageFolder", "link2", path);
            GUI.DisplayFlowMessage(fdoc);
        }
        /// <summary>
        /// Only "new" and "other" return early. "cancel", any unknown result and the default all
        /// reach the end, which ends the action without retrying. "other" also removes the path
        /// from the Opened history before retrying.
        /// </summary>
        private void DecisionForEmptyFolder(string path, out bool bRetry)
        {
            var fdoc = Resources.LoadFlowDocumentAndReplace("SelectedEmptyFolder", "link1", path);
            switch (GUI.DisplayFlowMessage(fdoc))
            {
                case "cancel":
                    break;
                case "new":
                    bRetry = false;
                    Current2Opened();
                    Host.CreateStorage(path);
                    return;
                case "other":
                    bRetry = true;
                    Host.Histories.Opened.TryRemovePath(path);
                    return;
                default:
                    break;
            }
            bRetry = false;
            Host.CancelCurrentAction();
        }


        protected override bool IsEmptyFolderSupported
        {
            get { return false; }
        }

        protected override bool HasFoldersHistory
        {
            // With history present, Activated skips the folder browser and leaves the user to pick
            // from the list.
            get { return !Host.Histories.Opened.IsEmpty; }
        }
    }
}
