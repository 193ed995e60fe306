/*
 * Records which worker is assigned to a work part over a day range and for an amount, and orders
 * assignments by the text of the assignee.
 */
using System;

using ZentaNia.Model;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Display
{
    public class WorkPartAssignment : IComparable
    {
        public WorkPartAssignment(Worker who, WorkPart what, DaysRange range, WorkAmount amount)
        {
            Assignee = who;
            Work = what;
            Range = range;
            Amount = amount;
        }

        public Worker Assignee { get; private set; }

        public WorkPart Work { get; private set; }

        public DaysRange Range { get; set; }

        public WorkAmount Amount { get; set; }

        public int CompareTo(object obj)
        {
            Contract.IsTrue(obj is WorkPartAssignment);
            var wpa = obj as WorkPartAssignment;

            // Two null assignees compare equal. A null on the other side sorts this assignment
            // first, and a null on this side sorts it last. Otherwise the ToString values are
            // compared.
            if (wpa.Assignee == null)
                return Assignee == null ? 0 : -1;
            if (Assignee == null)
                return 1;
            return Assignee.ToString().CompareTo(wpa.Assignee.ToString());
        }
    }
}
