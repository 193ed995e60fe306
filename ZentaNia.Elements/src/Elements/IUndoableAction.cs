namespace ZentaNia.Elements
{
  /// <summary>
  /// Stateful description of an undoable action
  /// </summary>
  public interface IUndoableAction {
    /// <summary>
    /// True when no atom has been pushed.
    /// </summary>
    bool IsEmpty { get; }
    void Push(IUndoableAtom atom);
    void Undo();
    void Redo();
  }
  /// <summary>
  /// Undoable action unit
  /// </summary>
  public interface IUndoableAtom {
    /// <summary>
    /// Performs or repeats the atom's change.
    /// </summary>
    void DoIt();
    void Undo();
  }
}
