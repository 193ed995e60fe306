using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZentaNia.Elements
{
  /// <summary>
  /// Structure with representation of path and file name.
  /// </summary>
  [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
  public struct StorageHistoryItem
  {
    private string _path, _name;
    /// <summary>Path.</summary>
    public String Path { get { return _path; } set { _path = value; } }
    /// <summary>Name.</summary>
    public String Name { get { return _name; } set { _name = value; } }
    /// <summary>Ctor with path and name.</summary>
    public StorageHistoryItem(string path, string name) {
      _path = path;
      _name = name;
    }
    /// <summary>String representation.</summary>
    public override string ToString() {
      // The text is the path and name joined by one space.
      return String.Format(CultureInfo.CurrentCulture, "{0} {1}", Path, Name);
    }
  }
}
