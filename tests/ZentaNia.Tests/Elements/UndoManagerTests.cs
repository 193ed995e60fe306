/*
 * Checks the undo manager. Actions are undone newest first, with their atoms in reverse order. A
 * new action clears redo. An action with no atoms is not kept. Undo waits while an action is still
 * open. Invalid actions on top of the stack can be dropped. Act wraps one completed action whose
 * atoms log "do" and "undo" lines.
 */
using System;
using System.Collections.Generic;
using ZentaNia.Elements;
using Xunit;

namespace ZentaNia.Tests.Elements
{
    public class UndoManagerTests
    {
        private readonly UndoManager _undo = new UndoManager();
        private readonly List<string> _log = new List<string>();

        private void Act(params string[] names)
        {
            var action = _undo.BeginAction();
            foreach (var name in names)
            {
                var n = name;
                // Each atom logs its name on do and undo, so the log shows the order.
                action.Push(UndoManager.CreateAtom(() => _log.Add("do " + n), () => _log.Add("undo " + n)));
            }
            // Closes the action; until then it counts as open.
            _undo.Complete();
        }

        /// <summary>
        /// An atom that can be neither undone nor redone, so an action made of it counts as
        /// invalid.
        /// </summary>
        private class Gone : IUndoableAtom, IUndoRedoState
        {
            public void DoIt() { }
            public void Undo() { }
            public bool IsUndoable => false;
            public bool IsRedoable => false;
        }

        [Fact]
        public void UndoesLastActionFirstAndItsAtomsBackwards()
        {
            Act("a");
            Act("b", "c");
            _log.Clear();

            _undo.Undo();
            _undo.Undo();
            Assert.False(_undo.IsUndoAvailable);
            _undo.Redo();
            // c is undone before b, then a, and Redo replays a.
            Assert.Equal(new[] { "undo c", "undo b", "undo a", "do a" }, _log);
            Assert.True(_undo.IsRedoAvailable);
        }

        [Fact]
        public void NewActionClearsRedoAndEmptyOnesAreNotKept()
        {
            Act("a");
            _undo.Undo();
            Act("b");
            // Recording b after undoing a drops a from redo.
            Assert.False(_undo.IsRedoAvailable);
            // An action without atoms is not kept, so the next Undo still reaches b.
            Act();
            _undo.Undo();
            Assert.Equal("undo b", _log[_log.Count - 1]);
            // a went with the cleared redo, so nothing is left to undo.
            Assert.Throws<InvalidOperationException>(() => _undo.Undo());
        }

        [Fact]
        public void UndoWaitsForTheOpenAction()
        {
            Act("a");
            _undo.BeginAction().Push(UndoManager.CreateAtom(() => { }, () => { }));
            // The second action is begun but never completed, so Undo is refused.
            Assert.Throws<InvalidOperationException>(() => _undo.Undo());
        }

        [Fact]
        public void InvalidActionsOnTopAreDropped()
        {
            Act("a");
            _undo.BeginAction().Push(new Gone());
            _undo.Complete();
            // Drops the Gone action from the top, so Undo reaches a.
            _undo.ClearInvalidActions();
            _log.Clear();

            _undo.Undo();
            Assert.Equal(new[] { "undo a" }, _log);
        }
    }
}
