/*
 * Exposes two flags telling whether an undo step and a redo step are currently available.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZentaNia.Elements
{
  public interface IUndoRedoState {
    bool IsUndoable { get; }
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Redoable")]
    bool IsRedoable { get; }
  }
}
