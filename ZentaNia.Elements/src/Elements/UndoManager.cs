/*
 * Keeps undo and redo stacks of compound actions built from atoms, plus the one action currently
 * being recorded. BeginAction completes any running action, clears redo and starts a new action.
 * Atoms pushed into that action run immediately, and Complete stacks it for undo only if it holds
 * atoms. Undo and Redo move actions between the stacks, replaying atoms in reverse or in forward
 * order, and both are refused while a non-empty action is recording. IsUndoing marks a replay in
 * progress, during which BeginAction and ClearInvalidActions throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  public class UndoManager
  {
    public void ClearInvalidActions()
    {
      if(IsUndoing)
        throw new InvalidOperationException();

      // Nothing is pruned while a recording holds atoms.
      if(_currentAction != null && !_currentAction.IsEmpty)
        return;

      // Only the tops are pruned: the loop stops at the first action that still reports undoable,
      // so actions below it stay. The cast holds because every stacked action was created by
      // BeginAction.
      while((_undo.Count > 0) && !((UndoableAction)_undo.Peek()).IsUndoable)
      {
        _undo.Pop();
      }

      while((_redo.Count > 0) && !((UndoableAction)_redo.Peek()).IsRedoable)
      {
        _redo.Pop();
      }
    }

    public IUndoableAction BeginAction()
    {
      if(IsUndoing)
      {
        throw new InvalidOperationException();
      }

      if(_currentAction != null)
      {
        Complete();
      }

      Verify.IsTrue(_currentAction == null);
      _currentAction = new UndoableAction();
      // Beginning new work drops the whole redo chain.
      _redo.Clear();
      return _currentAction;
    }

    public IUndoableAction CurrentAction
    {
      get { return _currentAction; }
    }

    public void Complete()
    {
      Verify.IsTrue(_currentAction != null);
      if(!_currentAction.IsEmpty)
      {
        _undo.Push(_currentAction);
      }

      _currentAction = null;
    }

    public bool IsUndoAvailable
    {
      // An action that was begun but has no atoms does not block undo. For example, undo stays
      // available right after BeginAction.
      get { return _undo.Count > 0 && ((CurrentAction == null) || CurrentAction.IsEmpty); }
    }

    public bool IsRedoAvailable
    {
      get { return _redo.Count > 0 && ((CurrentAction == null) || CurrentAction.IsEmpty); }
    }

    public bool IsUndoing { get; private set; }

    public void Undo()
    {
      if(!IsUndoAvailable)
      {
        throw new InvalidOperationException(WhyUndoDisabled());
      }

      try
      {
        // The flag is reset in finally, so an atom that throws still leaves the manager usable. In
        // that case the popped action is not pushed onto redo.
        IsUndoing = true;
        var act = _undo.Pop();
        act.Undo();
        _redo.Push(act);
      }
      finally
      {
        IsUndoing = false;
      }
    }

    private string WhyUndoDisabled()
    {
      if(this._undo.Count == 0)
        return "no actions in stack";
      else if((CurrentAction != null) && !CurrentAction.IsEmpty)
        return "NonEmptyAction is running";
      else
        return "Dont no why";
    }

    public void Redo()
    {
      if(!IsRedoAvailable)
      {
        throw new InvalidOperationException();
      }

      try
      {
        IsUndoing = true;
        var act = _redo.Pop();
        act.Redo();
        _undo.Push(act);
      }
      finally
      {
        IsUndoing = false;
      }
    }

    public static IUndoableAtom CreateAtom(Action doAction, Action redoAction)
    {
      // The getter returns a fresh object, so the null check in ObjectUndoableAtom never skips a
      // delegate. doAction runs on DoIt and the second delegate runs on Undo.
      return new ObjectUndoableAtom<object>(() => new object(), x => doAction(), x => redoAction());
    }

    public static IUndoableAtom CreateAtom<T>(Func<T> getter, Action<T> doAction, Action<T> redoAction)
    {
      return new ObjectUndoableAtom<T>(getter, doAction, redoAction);
    }

    private Stack<IUndoableAction> _undo = new Stack<IUndoableAction>();
    private Stack<IUndoableAction> _redo = new Stack<IUndoableAction>();
    private IUndoableAction _currentAction;

    private class UndoableAction : IUndoableAction, IUndoRedoState
    {
      public bool IsEmpty
      {
        get { return _atoms.Count == 0; }
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
        MessageId = "0")]
      public void Push(IUndoableAtom atom)
      {
        Contract.IsNotNull(atom);
        _atoms.Add(atom);
        atom.DoIt();
      }

      public void Undo()
      {
        // Atoms are undone newest first, the reverse of how they ran. Redo replays them oldest
        // first, in their recorded order.
        for(var x = _atoms.Count - 1; x >= 0; --x)
        {
          _atoms[x].Undo();
        }
      }

      public void Redo()
      {
        foreach(var x in _atoms)
        {
          x.DoIt();
        }
      }

      public bool IsUndoable
      {
        // An atom that does not implement IUndoRedoState counts as undoable. One such atom makes
        // the whole action undoable, and an empty action reports false.
        get { return _atoms.Any(x => !(x is IUndoRedoState) || (x as IUndoRedoState).IsUndoable); }
      }

      public bool IsRedoable
      {
        get { return _atoms.Any(x => !(x is IUndoRedoState) || (x as IUndoRedoState).IsRedoable); }
      }

      private List<IUndoableAtom> _atoms = new List<IUndoableAtom>();
    }
  }

  internal class ObjectUndoableAtom<T> : IUndoableAtom
  {
    private Func<T> _getter;
    private Action<T> _do;
    private Action<T> _undo;

    public ObjectUndoableAtom(Func<T> getter, Action<T> DoIt, Action<T> UndoIt)
    {
      Contract.IsNotNull(getter);
      Contract.IsNotNull(DoIt);
      Contract.IsNotNull(UndoIt);
      _getter = getter;
      _do = DoIt;
      _undo = UndoIt;
    }

    public void DoIt()
    {
      // The target is fetched again on every call. When the getter returns null, both DoIt and
      // Undo do nothing.
      var curCategory = _getter();
      if(curCategory != null)
      {
        _do(curCategory);
      }
    }

    public void Undo()
    {
      var curCategory = _getter();
      if(curCategory != null)
      {
        _undo(curCategory);
      }
    }
  }
}
