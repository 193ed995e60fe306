/*
 * Checks storage directories before opening, creating, copying or moving storage through an
 * IStorageManager. Open and create calls are passed to Delay on the current thread's dispatcher
 * instead of running inline. Copying runs at once through a Copy extension on DirectoryInfo.
 * Moving chains a copy, a delayed open and a delayed delete of the old folder.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using System.IO;
using ZentaNia.Core;
using System.Windows.Threading;

namespace ZentaNia.Elements
{
  public static class StorageManagement
  {
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public static void OpenStorage(IStorageManager sm, string storagePath)
    {
      Contract.IsNotNull(sm);

      // Opening requires a folder that the manager recognises as storage. Creating requires the
      // reverse: an existing folder that is not storage yet.
      if(!sm.IsStorageDirectory(storagePath))
      {
        throw new InvalidTargetDirectoryException(storagePath);
      }

      Dispatcher.CurrentDispatcher.Delay(() => sm.OpenStorage(storagePath));
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public static void CreateStorage(IStorageManager sm, string newStoragePath)
    {
      Contract.IsNotNull(sm);

      if(!Directory.Exists(newStoragePath))
        throw new DirectoryNotFoundException();

      if(sm.IsStorageDirectory(newStoragePath))
      {
        throw new InvalidTargetDirectoryException(newStoragePath);
      }

      Dispatcher.CurrentDispatcher.Delay(() => sm.CreateStorage(newStoragePath));
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public static void CopyStorage(IStorageManager sm, string copyDirPath)
    {
      Contract.IsNotNull(sm);

      // The target folder must already exist, and the source is whatever CurrentStoragePath is at
      // the time of the call.
      if(!Directory.Exists(copyDirPath))
        throw new DirectoryNotFoundException();

      var curDir = new DirectoryInfo(sm.CurrentStoragePath);
      curDir.Copy(copyDirPath);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public static void MoveStorage(IStorageManager sm, string moveDirPath)
    {
      Contract.IsNotNull(sm);

      // The path is captured now because, by the time the delayed delete runs, the delayed open
      // may have changed CurrentStoragePath.
      var fromDir = sm.CurrentStoragePath;
      CopyStorage(sm, moveDirPath);
      OpenStorage(sm, moveDirPath);
      // Queued behind the open, so the data already exists in the target folder and the new
      // storage is open when the old one is removed.
      Dispatcher.CurrentDispatcher.Delay(() => Directory.Delete(fromDir, true));
    }
  }
}
