/*
 * Copies or moves the current storage into a folder the user picks, and decides what to do based
 * on what is already in that folder. OnFolderSelected refuses the current storage folder and any
 * folder inside it, and creates the target folder if it is missing. It then either acts at once on
 * an empty folder or shows a prompt whose answer ProcessResult turns into clearing, opening,
 * cancelling or choosing again. The bRetry out value tells the caller whether to ask for another
 * folder. Each subclass supplies its own history list and the PerformAction step.
 */
using PPMObjects;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Core;
using System.Windows.Threading;

namespace ZentaNia.Elements
{
	#region Move Copy

	abstract internal class MoveOrCopyStrategy : SMStrategyBase
	{
		#region sub MoveOrCopyStrategyueries

		/// <summary>
		/// The history list for this operation. The "other" answer removes a rejected path from it,
		/// and HasFoldersHistory reports whether it holds anything.
		/// </summary>
		abstract protected  StorageHistory MyHistory{ get; }

		#endregion

		protected override void OnFolderSelected(string path, out bool bRetry)
		{
			#region check for self

			// Targeting the storage's own folder or any subfolder of it is refused with bRetry
			// true, so the user is asked for another folder instead of the operation ending.
			if (FolderTools.PathEquals(path, Host.CurrentStoragePath) || FolderTools.IsChildOf(path, Host.CurrentStoragePath)) {
				bRetry = true;
				GUI.ShowNotification(StringTable.CantSelectExistingForCopy);
				return;
			}

			#endregion

			// A missing folder is created here, so a newly typed path is empty and goes straight
			// to PerformAction.
			if (!FolderTools.IsExists(path)) {
				FolderTools.Create(path);
			}

			if (!FolderTools.IsEmpty(path))
			{
				// A non-empty folder that is itself a storage gets the open-or-clear prompt. Any
				// other non-empty folder gets the select-other-or-clear prompt.
				if (FolderTools.IsStorage(path)) {
					DecisionForStorageFolder(path, out bRetry);
				} else {
					DecisionForNonEmptyFolder(path, out bRetry);
				}
			}
			else {
				bRetry = false;
				PerformAction(path);
			}
		}

		abstract protected void PerformAction(string path);

		#region private

		bool AskAndProcess(string path, System.Windows.Documents.FlowDocument doc)
		{
			bool bRetry;
			var res = GUI.DisplayFlowMessage(doc);
			ProcessResult(res, path, out bRetry);
			return bRetry;
		}

		void DecisionForStorageFolder(string path, out bool bRetry)
		{
			var doc = Resources.LoadFlowDocumentAndReplace("AskForOpenOrClearBeforeCopy", "link5", path);
			bRetry = AskAndProcess(path, doc);
		}
		void DecisionForNonEmptyFolder(string path, out bool bRetry)
		{
			var doc = Resources.LoadFlowDocumentAndReplace("AskForSelectOtherOrClearBeforeCopy", "link6", path);
			bRetry = AskAndProcess(path, doc);
		}

		/// <summary>
		/// An unknown or null answer falls to default and is treated like "other": retry, and drop
		/// the path from history. After "clear", declining the confirmation ends with no action and
		/// no retry.
		/// </summary>
		void ProcessResult(string result, string path, out bool bRetry)
		{
			switch (result)
			{
				case "clear":
					bRetry = false;
					if (GUI.Confirm(StringTable.ConfirmationHeader, string.Format(StringTable.DeleteFilesInFolderConfirmation, path), StringTable.Delete))
					{
						// The current storage path is passed as the exception to clearing.
						FolderTools.ClearFolderExcept(path, Host.CurrentStoragePath);
						PerformAction(path);
					}
					break;

				case "open":
					bRetry = false;
					OpenStorageIn(path);
					break;

				case "cancel":
					bRetry = false;
					Host.CancelCurrentAction();
					break;

				case "other":
				default:
					bRetry = true;
					MyHistory.TryRemovePath(path);
					break;
			}
		}

		#endregion

		#region MoveOrCopyStrategyueries

		protected sealed override bool IsEmptyFolderSupported { get { return true; } }

		protected sealed override bool HasFoldersHistory { get { return !MyHistory.IsEmpty; } }

		#endregion
	}

	#endregion

	internal class CopyStorageStrategy : MoveOrCopyStrategy
	{
		#region Query

		/// <summary>
		/// Copies record into the Copied history.
		/// </summary>
		protected override StorageHistory MyHistory { get { return Host.Histories.Copied; } }
		#endregion

		protected override void OnFolderSelected(string path, out bool bRetry)
		{
			#region check for childs

			// This is the reverse of the base check: the chosen folder must not contain the
			// current storage. Only copying adds this check; moving relies on the base checks
			// alone.
			if (FolderTools.IsChildOf(Host.CurrentStoragePath, path)) {
				bRetry = true;
				GUI.ShowNotification(StringTable.CantSelectFolderContaingExistingStorage);
				return;
			}

			#endregion

			base.OnFolderSelected(path, out bRetry);
		}

		protected override void PerformAction(string path)
		{
			// The chosen path is recorded as both arguments of the history item, then the storage
			// is copied and the folder is shown.
			MyHistory.AddItem(new StorageHistoryItem(path, path));
			Host.CopyStorage(path);
			FolderTools.Explore(path);
		}
	}

	internal class MoveStorageStrategy : MoveOrCopyStrategy
	{
		#region QueriesMoveOrCopy

		protected override StorageHistory MyHistory { get { return Host.Histories.Moved; } }
		#endregion

		protected override void PerformAction(string path)
		{
			// The old path is captured before copying and opening, so the later delete targets the
			// folder the storage came from, whatever those calls change.
			var oldPath = Host.CurrentStoragePath;
			MyHistory.AddItem(new StorageHistoryItem(Host.CurrentStoragePath, Host.CurrentStorageName));
			Host.CopyStorage(path);
			OpenStorageIn(path);
			// The open is only queued, so the delete is queued behind it.
			Dispatcher.CurrentDispatcher.Delay(() => FolderTools.RemoveFolder(oldPath));
			// The deleted folder is also dropped from the Opened history.
			Host.Histories.Opened.TryRemovePath(oldPath);
		}
	}
}
