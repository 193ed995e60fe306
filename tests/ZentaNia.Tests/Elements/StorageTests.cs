/*
 * Checks storage copying, moving and target validation against a temporary folder. The constructor
 * builds a storage folder with objects.sdf and a nested file, plus an empty target folder. The
 * manager counts a folder as a storage when objects.sdf is in it, and it records the path it is
 * asked to open or create. A move queues its open on the dispatcher, so the test runs the
 * dispatcher before checking the final state.
 */
using System;
using System.IO;
using System.Windows.Threading;
using ZentaNia.Core;
using ZentaNia.Elements;
using Xunit;

namespace ZentaNia.Tests.Elements
{
    public class StorageTests
    {
        /// <summary>A storage manager whose storages are folders holding objects.sdf.</summary>
        private class Manager : IStorageManager
        {
            public string CurrentStoragePath { get; set; }
            public string CurrentStorageName { get; set; }
            /// <summary>
            /// objects.sdf alone marks a folder as a storage.
            /// </summary>
            public bool IsStorageDirectory(string path) => File.Exists(Path.Combine(path, "objects.sdf"));
            /// <summary>
            /// Records only the path; no files are created.
            /// </summary>
            public void CreateStorage(string path) => CurrentStoragePath = path;
            public void OpenStorage(string path) => CurrentStoragePath = path;
        }

        /// <summary>
        /// A new folder for each test instance, so the tests do not share files.
        /// </summary>
        private readonly string _root = TestData.NewTempFolder();
        private readonly Manager _sm = new Manager();

        public StorageTests()
        {
            _sm.CurrentStoragePath = Path.Combine(_root, "storage");
            // A nested folder under Files checks that copies recurse into subfolders.
            Directory.CreateDirectory(Path.Combine(_sm.CurrentStoragePath, "Files", "p1"));
            File.WriteAllText(Path.Combine(_sm.CurrentStoragePath, "objects.sdf"), "db");
            File.WriteAllText(Path.Combine(_sm.CurrentStoragePath, "Files", "p1", "a.txt"), "a");
            // An empty target folder, used both as a valid copy target and as a folder that cannot
            // be opened.
            Directory.CreateDirectory(Path.Combine(_root, "target"));
        }

        [Fact]
        public void CopyTakesFilesAndSubfolders()
        {
            var target = Path.Combine(_root, "target");
            StorageManagement.CopyStorage(_sm, target);

            Assert.Equal("a", File.ReadAllText(Path.Combine(target, "Files", "p1", "a.txt")));
            // Copying does not switch the current storage.
            Assert.Equal(Path.Combine(_root, "storage"), _sm.CurrentStoragePath);
            // A target folder that does not exist is refused.
            Assert.Throws<DirectoryNotFoundException>(() => StorageManagement.CopyStorage(_sm, Path.Combine(_root, "none")));
            // A target inside the storage would copy into itself.
            Assert.Throws<InvalidOperationException>(() => StorageManagement.CopyStorage(_sm, Path.Combine(_sm.CurrentStoragePath, "Files")));
        }

        [Fact]
        public void MoveLeavesOnlyTheNewFolder()
        {
            var from = _sm.CurrentStoragePath;
            var target = Path.Combine(_root, "target");
            // Moves into the empty target folder.
            StorageManagement.MoveStorage(_sm, target);

            // The storage files already sit in the target when the call returns.
            Assert.True(_sm.IsStorageDirectory(target));
            Assert.True(File.Exists(Path.Combine(target, "Files", "p1", "a.txt")));
            // The open is queued, and the old folder stays until the new storage is open.
            Assert.True(Directory.Exists(from));
            // Runs queued dispatcher work until the callback given to Delay ends the frame.
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.Delay(() => frame.Continue = false);
            Dispatcher.PushFrame(frame);
            // By now the queued open has run and recorded the target.
            Assert.Equal(target, _sm.CurrentStoragePath);
            // The old folder is removed once the new storage is open.
            Assert.False(Directory.Exists(from));
        }

        [Fact]
        public void TargetsOfTheWrongKindAreRefused()
        {
            var target = Path.Combine(_root, "target");
            // The empty target has no objects.sdf, so it cannot be opened, and the exception names
            // the folder.
            var e = Assert.Throws<InvalidTargetDirectoryException>(() => StorageManagement.OpenStorage(_sm, target));
            Assert.Equal(target, e.Folder);
            // A folder that already holds a storage cannot be created as a new one.
            Assert.Throws<InvalidTargetDirectoryException>(() => StorageManagement.CreateStorage(_sm, _sm.CurrentStoragePath));
        }
    }
}
