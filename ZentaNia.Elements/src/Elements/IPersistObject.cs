using System;

namespace ZentaNia.Elements
{
  /// <summary>
  /// This interface defines a class, that loads itself from
  /// what it calls 'the reload cycle'.
  /// </summary>
  public interface IPersistObject
  {
    /// <summary>
    /// This event supposed to be raised after every
    /// data modifying operation, because otherwise
    /// some changes wont be written to persisten storage
    /// </summary>
    event EventHandler Save;
    /// <summary>
    /// This event tells class client, that it need to reload.
    /// Because somewhere from there something just changed
    /// </summary>
    event EventHandler Reload;
  }
}
