/*
 * An Attachment points to a file either by a temporary path outside storage or by a SubPath inside
 * a FileStorage root. Accept copies the temporary file into storage and switches the attachment to
 * the SubPath. FileStorage copies files into its root under fresh GUID-based names, keeping the
 * extension, and deletes them by that name.
 */
using System;
using System.IO;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public class Attachment
    {
        FileStorage _stg;
        string _tempPath;

        public Attachment(FileStorage stg)
        {
            _stg = stg;    
        }

        public string Name { get; set; }

        public string Path 
        {
            get { return String.IsNullOrEmpty(_tempPath) ? System.IO.Path.Combine(_stg.Root, SubPath) : _tempPath; }
            // Can be set only once, before acceptance, and only to a file that exists.
            set 
            {
                Contract.IsEmpty(SubPath);
                Contract.IsEmpty(_tempPath);
                Contract.IsTrue(new FileInfo(value).Exists);
                _tempPath = value;
            }
        }

        public void Accept()
        {
            SubPath = _stg.Put(_tempPath);
            _tempPath = null;
        }

        /// <summary>
        /// True only once the temporary path is gone and a storage name is set.
        /// </summary>
        public bool Accepted { get { return String.IsNullOrEmpty(_tempPath) && !String.IsNullOrEmpty(SubPath); } }

        public string SubPath { get; set; }
    }

    public class FileStorage
    {
        string _rootDir;

        public FileStorage(string rootDirectory)
        {
            Contract.IsNotEmpty(rootDirectory);

            DirectoryInfo di = new DirectoryInfo(rootDirectory);
            Contract.IsTrue(di.Exists);
            _rootDir = di.FullName;
        }

        public string Put(string path)
        {
            FileInfo fi = new FileInfo(path);
            Contract.IsTrue(fi.Exists);

            string name;
            // Generates names until one is free, keeping the extension, for example ".pdf".
            do name = Guid.NewGuid().ToString() + fi.Extension;
            while (new FileInfo(Path.Combine(_rootDir, name)).Exists);

            string newPath = Path.Combine(_rootDir, name);
            File.Copy(path, newPath);
            // Resets copied attributes such as read-only to Normal.
            File.SetAttributes(newPath, FileAttributes.Normal);
            return name;
        }

        public string Root { get { return _rootDir; } }

        public void Delete(string SubPath)
        {
            FileInfo fi = new FileInfo(Path.Combine(Root, SubPath));
            // Delete requires the file to exist.
            Contract.IsTrue(fi.Exists);
            fi.Delete();
        }
    }
}
