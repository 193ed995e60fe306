/*
 * Extension methods on DirectoryInfo and FileSystemInfo for ancestry checks, emptiness tests,
 * selective deletion, recursive copying and showing items through the shell. DeleteContent and
 * Copy recurse through subdirectories, and Copy relies on IsParentOf to refuse a target inside the
 * source. Open and Select start external processes and return without waiting for them.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using ZentaNia.Core;
using System.Collections.Generic;

namespace ZentaNia.Elements
{
  public static class IOExtensions
  {
    #region Public Static Methods
    /// <summary>
    /// Walks upward from childDirPath one parent at a time, comparing full paths
    /// case-insensitively, and returns true when source is any ancestor. Reaching the root, where
    /// GetParent returns null, gives false. Example: with source a and child a\b\c, the parent a\b
    /// differs, so the method recurses on a\b, whose parent a matches. Passing source's own path
    /// yields false.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static bool IsParentOf(this DirectoryInfo source, string childDirPath) {
      Contract.IsNotNull(source);
      var parent = Directory.GetParent(childDirPath);
      if (parent == null) return false;
      if (string.Compare(parent.FullName, source.FullName, StringComparison.OrdinalIgnoreCase) == 0) return true;
      if (IsParentOf(source, parent.FullName)) return true;
      return false;
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static bool CheckIsEmpty(this DirectoryInfo source) {
      Contract.IsNotNull(source);
      return source.GetFiles().Length == 0 && source.GetDirectories().Length == 0;
    }

    /// <summary>
    /// A predicate accepting every path removes everything under source, while source itself
    /// remains.
    /// </summary>
    public static void Clear(this DirectoryInfo source) {
      source.DeleteContent(x => true);
    }

    /// <summary>
    /// The predicate receives full paths. Matching files are deleted. A matching subdirectory is
    /// emptied with the same predicate and removed only if nothing is left, so non-matching entries
    /// inside it keep it alive. Subdirectories that do not match are never entered.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static void DeleteContent(this DirectoryInfo source, Func<string, bool> deletePredicate) {
      Contract.AllIsNotNull(new object[] { source, deletePredicate });
      source.GetFiles().Where(f => deletePredicate(f.FullName)).ForEach(f => f.Delete());
      source.GetDirectories()
            .Where(f => deletePredicate(f.FullName))
            .ForEach(d => {
              d.DeleteContent(deletePredicate);
              if (d.CheckIsEmpty()) d.Delete(false);
            });
    }

    /// <summary>
    /// Merges into targetPath, creating it if needed and overwriting files that have the same name,
    /// then recurses into each subdirectory. The IsParentOf check rejects a target inside source.
    /// Such a target would be created before GetDirectories runs, so it would show up as a
    /// subdirectory and be copied into itself again and again.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static void Copy(this DirectoryInfo source, string targetPath) {
      Contract.IsNotNull(source);
      Contract.IsFalse(source.IsParentOf(targetPath));

      if (!Directory.Exists(targetPath)) {
        Directory.CreateDirectory(targetPath);
      }

      var files = source.GetFiles();
      foreach (var file in files) {
        file.CopyTo(Path.Combine(targetPath, file.Name), true);
      }

      var dirs = source.GetDirectories();
      foreach (var dir in dirs) {
        dir.Copy(Path.Combine(targetPath, dir.Name));
      }
    }

    /// <summary>
    /// Process.Start on a directory path hands it to the shell, which opens the folder.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static void Open(this DirectoryInfo source) {
      Contract.IsNotNull(source);
      Process.Start(source.FullName);
    }

    /// <summary>
    /// Starts explorer.exe with /select and the quoted full path, which shows the containing folder
    /// with the item highlighted.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static void Select(this FileSystemInfo source) {
      Contract.IsNotNull(source);
      Process.Start("explorer.exe", "/select, \"" + source.FullName + "\"");
    }
    #endregion Public Static Methods
  }
}
