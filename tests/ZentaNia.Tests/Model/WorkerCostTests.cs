using System;
using System.Linq;
using ZentaNia.Model;
using Xunit;

namespace ZentaNia.Tests.Model
{
    /// <summary>A worker's cost history as the passport edits it before WorkerBridge saves it.</summary>
    public class WorkerCostTests
    {
        [Fact]
        public void ChangingADateSortsTheEntries()
        {
            var day = new DateTime(2026, 12, 14);
            var costs = new WorkerCost();
            foreach (var n in new[] { 3, 1, 4, 9 })
                costs.Add(new CostChangeEntry { From = day.AddDays(n), Value = n });
            // Adding waits for Update; a changed date sorts at once.
            costs[3].Value = 2;
            costs[3].From = day.AddDays(2);

            Assert.Equal(new double[] { 1, 2, 3, 4 }, costs.Select(x => x.Value));
        }
    }
}
