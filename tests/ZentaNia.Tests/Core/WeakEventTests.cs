/*
 * Checks the weak event machinery. An event keeps its receivers only weakly, so a receiver whose
 * owner has been collected is no longer called. Ping runs a receiver at once. A compound event
 * follows the chosen trigger of each item in a collection as items come and go. A weak function
 * computes its value again and signals after its trigger fires.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class WeakEventTests
    {
        /// <summary>A subscriber keeps its receiver in a field, as the program's classes do.</summary>
        private class Subscriber
        {
            /// <summary>
            /// The field ties the receiver's lifetime to the subscriber's.
            /// </summary>
            private readonly EventReceiver _receiver;

            public Subscriber(IWeakEvent e, List<string> log, string name)
            {
                _receiver = new EventReceiver(() => log.Add(name));
                e.AddReceiver(_receiver);
            }
        }

        /// <summary>
        /// Not inlined, so no reference to the dropped subscriber is left in the calling method's
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SubscribeAndDrop(IWeakEvent e, List<string> log)
        {
            new Subscriber(e, log, "dropped");
        }

        [Fact]
        public void ReceiverOfADroppedSubscriberIsNoLongerCalled()
        {
            var log = new List<string>();
            var e = new WeakEvent(this);
            var kept = new Subscriber(e, log, "kept");
            SubscribeAndDrop(e, log);
            // Collect, run finalizers, then collect again, so the dropped receiver is really gone
            // before Raise.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            e.Raise();

            Assert.Equal(new[] { "kept" }, log);
            // Keeps the kept subscriber reachable until after Raise and the assert.
            GC.KeepAlive(kept);
        }

        [Fact]
        public void PingRunsTheHandlerAtOnce()
        {
            EventArgs got = null;
            var r = new EventReceiver((x, y) => got = y);
            r.Ping();
            // Ping passes EventArgs.Empty as the arguments.
            Assert.Same(EventArgs.Empty, got);
        }

        [Fact]
        public void CompoundEventFollowsAddedAndRemovedItems()
        {
            TestItem a = new TestItem("a"), b = new TestItem("b");
            var items = new WeakObservableCollection<TestItem> { a };
            // Subscribes to the Value trigger of each item in the collection, now and as the
            // collection changes.
            var compound = CompoundWeakEvent.Create(items.ToReadOnly(), x => x.Triggers["Value"]);
            var fired = new List<object>();
            var r = new EventReceiver((x, y) => fired.Add(x));
            compound.AddReceiver(r);

            a.Value = 1;
            items.Add(b);
            b.Value = 1;
            items.Remove(a);
            a.Value = 2;

            // Adding b fires nothing by itself, and a's change after its removal is no longer
            // reported.
            Assert.Equal(new object[] { a, b }, fired);
        }

        [Fact]
        public void WeakFunctionComputesAgainAfterItsTrigger()
        {
            var owner = new TestItem(value: 2);
            var f = owner.Triggers["Value"].CreateFunction(owner, x => x.Value * 10);
            int changes = 0;
            var r = new EventReceiver(() => changes++);
            f.ChangeTrigger.AddReceiver(r);

            // The first read computes 2 * 10.
            Assert.Equal(20, f.Value);
            owner.Touch("Other");
            // A change of another property does not touch the function's trigger.
            Assert.Equal(0, changes);
            owner.Value = 3;
            Assert.Equal(1, changes);
            // After the change fires the trigger once, the value is computed again: 3 * 10.
            Assert.Equal(30, f.Value);
        }
    }
}
