using System;
using System.Collections.Generic;
using System.IO;

namespace ZentaNia.Model
{
    /// <summary>
    /// Extensions for DirectoryInfo class
    ///  read about "extension methids here: http://msdn.microsoft.com/en-us/library/bb383977.aspx
    /// </summary>
    public static class DirectoryInfoExt
    {
        /// <summary>
        /// Returns files that match a search pattern in searchPattern directory and all subdirectories
        /// inspired by: http://www.codeproject.com/csharp/recursive_directories.asp
        /// </summary>
        public static FileInfo[] GetFilesRecursive(this DirectoryInfo directory, string searchPattern)
        {
            // Results are ordered with this folder's files first, then each subfolder depth-first.
            List<FileInfo> files = new List<FileInfo>();
            // If listing a folder is denied, the files gathered for it so far are kept. Only its
            // remaining subfolders are skipped; the recursive call swallows the error at its own
            // level.
            try //Directory.GetDirectories may throw UnauthorizedAccessException
            {
                // Files are added before subfolders are listed, so a denial on GetDirectories
                // keeps this folder's own files.
                files.AddRange(directory.GetFiles(searchPattern));
                foreach (DirectoryInfo dirInfo in directory.GetDirectories())
                {
                    files.AddRange(dirInfo.GetFilesRecursive(searchPattern));
                }
            }
            catch (UnauthorizedAccessException)
            { }
            return files.ToArray();
        }
    }
}
