/*
 * Gives access to the fixed project-state and worker-status values and to three editable string
 * lists, each kept in a text file under RootFolder. Each list is created on first access by
 * reading its file one entry per line, and the same instance is then cached. Edits stay in memory
 * until Save writes that list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ZentaNia.Core;
using PPMObjects;

namespace ZentaNia.Model
{
    public class Classifiers
    {
        private StoredClassifier _projectsTags;
        private StoredClassifier _workerTags;
        private StoredClassifier _Skills;

        public Classifiers(String rootDir)
        {
            // The file name is appended to the folder with no separator, so the root must end with
            // one. For example, "cfg/" gives "cfg/prjTags.txt", but "cfg" gives "cfgprjTags.txt".
            RootFolder = rootDir;
        }

        public string RootFolder { get; private set; }

        public IEnumerable<ProjectState> ProjectStates
        {
            get { return Enum.GetValues(typeof(ProjectState)).Cast<ProjectState>(); }
        }

        public IEnumerable<WorkerStatus> WorkerStatuses
        {
            get { return Enum.GetValues(typeof(WorkerStatus)).Cast<WorkerStatus>(); }
        }

        public StoredClassifier ProjectTags
        {
            get
            {
                // Created on first read and cached, so later reads return the same instance,
                // including any unsaved edits.
                return _projectsTags ??
                       (_projectsTags = new StoredClassifier(GetClassifPath("prjTags")));
            }
        }

        public StoredClassifier WorkerTags
        {
            get
            {
                return _workerTags ??
                       (_workerTags = new StoredClassifier(GetClassifPath("empTags")));
            }
        }

        public StoredClassifier Skills
        {
            get
            {
                return _Skills ??
                       (_Skills = new StoredClassifier(GetClassifPath("Skills")));
            }
        }

        private string GetClassifPath(string p)
        {
            var fileInfo = new FileInfo(RootFolder + p + ".txt");
            // The folder is created here so that a later Save can write the file even though it
            // does not exist yet.
            if (!fileInfo.Directory.Exists)
                fileInfo.Directory.Create();
            return fileInfo.FullName;
        }
    }

    public class StoredClassifier : WeakObservableCollection<String>
    {
        private String _pathName;

        public StoredClassifier(String pathName)
        {
            _pathName = pathName;
            // A missing file gives an empty list and is not created until Save is called.
            if (new FileInfo(pathName).Exists)
            {
                foreach (var item in File.ReadAllLines(pathName))
                    Add(item);
            }
        }
        public void Save()
        {
            // Rewrites the whole file with one line per item, in collection order.
            File.WriteAllLines(_pathName, this.ToArray());
        }
    }
}
