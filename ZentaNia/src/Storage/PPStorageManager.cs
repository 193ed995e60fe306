/*
 * Manages storage on top of the App. A directory counts as a storage when it exists and directly
 * contains the objects database file. Opening or creating a storage switches App.StoragePath to an
 * already existing directory. The storage name is read and written through the data model's
 * options.
 */
using System.IO;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Elements;
using System;

namespace ZentaNia.Storage
{
	public class PPStorageManager : IStorageManager
	{
		private static readonly string DB_FILE_NAME = "objects.sdf";
		private App _app;
        public string CurrentStoragePath
        {
            get
            {
                return _app.StoragePath;
            }
        }

		public PPStorageManager(App app)
		{
			this._app = app;
		}

		public static bool CheckIsStorageDirectory(string path)
		{
            if (!Directory.Exists(path)) return false;
            // The file name serves as the search pattern, so only that file in the top-level
            // directory matches.
            return Directory.GetFiles(path, DB_FILE_NAME).Any();
		}

		public bool IsStorageDirectory(string path)
		{
        	return CheckIsStorageDirectory(path);
		}

		public void CreateStorage(string path)
		{
            // Precondition: the folder must already exist, because this method does not create it.
            Contract.IsTrue(Directory.Exists(path));
            OverrideCursor.SetWaitWhileDispatcherExecute(true);
            _app.StoragePath = path;
            // A full collection followed by a wait for pending finalizers after the path switch
            // means finalizers of objects no longer referenced have run before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
		}

        public void OpenStorage(string path)
        {
            Contract.IsTrue(Directory.Exists(path));
            OverrideCursor.SetWaitWhileDispatcherExecute(true);
            _app.StoragePath = path;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

		public string CurrentStorageName
		{
			get
			{
				return _app.DataModel.Options.StorageName;
			}
			set
			{
				_app.DataModel.Options.StorageName = value;
			}
		}
	}
}
