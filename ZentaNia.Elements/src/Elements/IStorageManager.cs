namespace ZentaNia.Elements
{
  /// <summary>
  /// Used to enable multiple storage support.
  /// </summary>
  public interface IStorageManager {
    /// <summary>
    /// Gets the current storage path.
    /// </summary>
    string CurrentStoragePath { get; }
    string CurrentStorageName { get; set; }
    /// <summary>
    /// Tells whether a path already holds a storage.
    /// </summary>
    bool IsStorageDirectory(string path);
    /// <summary>
    /// Makes a new storage at the given path.
    /// </summary>
    void CreateStorage(string path);
    /// <summary>
    /// Opens the storage at the given path.
    /// </summary>
    void OpenStorage(string path);
  }
}
