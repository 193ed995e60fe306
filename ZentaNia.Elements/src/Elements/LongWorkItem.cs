/*
 * Tracks progress of a long task, either set directly on a leaf item or derived from child items.
 * A parent subscribes its updater to each child's "Progress" trigger. Every child change then
 * recalculates the parent, and its own Modified("Progress") notification carries the change
 * further up a tree of items.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Elements
{
    public class LongWorkItem : NotifyPropertyChanged
    {
        private readonly EventReceiver _updater;
        private int _progress;
        private LongWorkItem[] _children;

        public LongWorkItem()
        {
            _updater = new EventReceiver((x, y) =>
                                             {
                                                 RecalculateProgress();
                                             });
        }

        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public LongWorkItem[] Children
        {
            get { return _children; }
            set
            {
                // Old children are unsubscribed so they no longer drive this item's progress.
                if (_children != null)
                {
                    foreach (var item in _children) 
                        item.Triggers["Progress"].RemoveReceiver(_updater);
                }

                _children = value;

                if (_children != null)
                {
                    foreach (var item in _children)
                        item.Triggers["Progress"].AddReceiver(_updater);
                }

                RecalculateProgress();
            }
        }

        private void RecalculateProgress()
        {
            // With no children, progress keeps its previous value and no notification is raised.
            if (_children == null || _children.Length == 0)
                return;

            // Truncating average, so children at 33 and 50 give 41.
            _progress = (int) _children.Average(x => x.Progress);

            Modified("Progress");
        }

        public int Progress
        {
            get { return _progress; }
            set
            {
                Contract.InRange(value, 0, 100);
                // Only leaf items accept a direct value.
                Contract.IsNull(_children);

                _progress = value;
                Modified("Progress");
            }
        }

        public LongWorkItem this[int index]
        {
            get { return _children[index]; }
        }

        public int Length
        {
            // Zero when Children is null or empty.
            get { return _children != null ? _children.Length : 0; }
        }
    }
}
