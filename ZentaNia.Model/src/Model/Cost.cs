/*
 * Models a worker's cost as a list of rate changes, each with a start date, a value and a billing
 * period. WorkerCost keeps its entries ordered by start date: it re-sorts at once when an entry's
 * From changes, and Update sorts after additions. Update then clears the first entry's date so the
 * earliest rate has no start. Helpers convert between a time span and a billing period.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace ZentaNia.Model
{
    using ZentaNia.Core;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;

    public class CostChangeEntry : NotifyPropertyChanged
    {
        DateTime? _from;
        double _val;
        CostRange _rng;
        public DateTime? From
        {
            get { return _from; }
            set
            {
                _from = value;
                Modified( "From" );
            }
        }
        public double Value
        {
            get { return _val; }
            set { _val = value; Modified( "Value" ); }
        }
        public CostRange Range
        {
            get { return _rng; }
            set { _rng = value; Modified("Range"); }
        }
        /// <summary>
        /// Builds a new sequence on every read, in the order Month, Week, Day.
        /// </summary>
        public IEnumerable<CostRange> AllRanges
        {
            get { yield return CostRange.Month; yield return CostRange.Week; yield return CostRange.Day; }
        }
        /// <summary>
        /// Up to one day maps to Day, up to seven days to Week, and anything longer to Month; 3
        /// days gives Week and 10 days gives Month.
        /// </summary>
        public static CostRange FromSpan( TimeSpan ts )
        {
            if (ts.TotalDays <= 1) return CostRange.Day;
            if (ts.TotalDays <= 7) return CostRange.Week;
            return CostRange.Month;
        }
        /// <summary>
        /// Month and any unlisted value count as 30 days, so FromSpan(FromRange(x)) returns x for
        /// all three ranges.
        /// </summary>
        public static TimeSpan FromRange( CostRange range )
        {
            switch (range)
            {
                case CostRange.Day: return TimeSpan.FromDays(1.0);
                case CostRange.Week: return TimeSpan.FromDays(7.0);
                default: return TimeSpan.FromDays(30);
            }
        }
    }

    public class WorkerCost : ObservableCollection<CostChangeEntry>
    {
        public WorkerCost()
        {
            CollectionChanged += new NotifyCollectionChangedEventHandler(WorkerCost_CollectionChanged);
        }

        public void Update()
        {
            // needSort is set only by additions; moves made while sorting raise Move actions,
            // which leave it alone.
            if (needSort) SortCollectionInplace();
            // Clearing From goes through the setter, so for a subscribed entry it can start a
            // re-sort. Null sorts as MinValue, so the entry stays first.
            SetFirstNull();
            needSort = false;
        }

        void WorkerCost_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                needSort = true;
                foreach (CostChangeEntry newi in e.NewItems)
                {
                    newi.PropertyChanged += new PropertyChangedEventHandler(newi_PropertyChanged);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (e.OldItems != null) foreach (CostChangeEntry oldi in e.OldItems)
                    {
                        oldi.PropertyChanged -= new PropertyChangedEventHandler(newi_PropertyChanged);
                    }
            }
        }

        void newi_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "From") SortCollectionInplace();
        }

        bool needSort;
        void SetFirstNull()
        {
            if (Count > 0)
            {
                var first = this[0];
                first.From = null;
            }
        }

        /// <summary>
        /// Sorts by moving items in place, so each step raises a Move notification. id[k] holds the
        /// current position of the item that started at k. After an item moves down from cur to
        /// r.to, the items in between shift up by one. For [Mar, Jan, Feb], Jan moves from 1 to 0,
        /// Feb from 2 to 1, and Mar is already at 2.
        /// </summary>
        void SortCollectionInplace()
        {
            if (Count < 2) return;
            int[] id = new int[Count];
            for (int i = 0; i < Count; i++) id[i] = i;
            // The keys are read once, when the ordering is first enumerated and before any move,
            // so x still refers to original positions.
            var rs = id.OrderBy(x => this[x].From ?? DateTime.MinValue)
                .Select((int oldi, int newi) => new { from = oldi, to = newi });
            foreach (var r in rs)
            {
                int cur = id[r.from];
                this.Move( cur, r.to );
                for (int k = 0; k < id.Length; k++) if (id[k] >= r.to && id[k] < cur) id[k]++;
                id[r.from] = r.to;
            }
        }
    }
}
