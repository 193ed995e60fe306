/*
 * Abstract base for a timeline of per-day work amounts over a day range, with progress, pace and
 * forecast calculations built on it. A subclass supplies the daily array and the completed amount
 * through Calculate. GetData, CompletedWork and TotalAmount compute lazily and cache their results
 * until Invalidate clears them. Changing Range calls Invalidate, which also raises Changed and the
 * weak trigger. Empty returns one shared instance that has a default range and no data.
 */
using System;
using System.Linq;
using ZentaNia.Core.Weak;
using ZentaNia.Core;
using System.Diagnostics.CodeAnalysis;

namespace ZentaNia.Calculation
{
    public abstract class DiagramDataItem : NotifyPropertyChanged, IDisposable, ITimelineFunction
    {
        /// <summary>
        /// Single shared instance returned by Empty.
        /// </summary>
        private static EmptyDiagram _ed = new EmptyDiagram();

        DaysRange _range;
        WorkAmount[] _data = null;
        /// <summary>
        /// Null means not yet calculated: Recalculate fills _Complete, TotalAmount fills _Total,
        /// and Invalidate resets both.
        /// </summary>
        WorkAmount? _Complete = null;
        WorkAmount? _Total = null;
        private WeakEvent _changedTrigger;

        protected DiagramDataItem()
        {
            IsDisposed = false;
        }

        public static DiagramDataItem Empty { get { return _ed; } }

        public DaysRange Range
        {
            get => _range; protected set
            {
                // Assigning an equal range skips both the notification and the recalculation.
                if (_range != value)
                {
                    _range = value;
                    Modified(nameof(Range));
                    Invalidate();
                }
            }
        }

        [Obsolete("Use CalculateWorkPoint() method")]
        public System.DateTime WorkPoint
        {
            get
            {
                // special case: 0 completed - return beginning
                if (_Complete != null && _Complete == WorkAmount.Zero)
                    return Range.First;

                // computing last day
                WorkAmount sum = WorkAmount.Zero;
                // Returns the day on which the running sum equals the completed amount exactly, or
                // the day before the one where the sum first exceeds it.
                for (var i = 0; i < GetData().Length; ++i)
                {
                    sum += GetData()[i];
                    if (_Complete != null && sum == _Complete)
                        return Range.First.Date.AddDays(i);
                    else if (sum > _Complete)
                        return Range.First.Date.AddDays(Math.Max(0, i - 1));
                }
                return Range.Last;
            }
        }
        public DateTime CalculateWorkPoint(AmountType calcMode)
        {
            // Calling GetData first ensures _Complete is filled, because Recalculate sets it
            // together with the data.
            var data = GetData();
            var completedRational = (_Complete ?? WorkAmount.Zero).ToRational(calcMode);

            // special case: 0 completed - return beginning
            if (_Complete != null && _Complete == WorkAmount.Zero)
                return Range.First;
            else if (completedRational == TotalAmount.ToRational(calcMode))
                return Range.Last;

            // computing last day
            var sum = (Rational)0;
            // For example, with data [2,3,5] and completed 5, the sum reaches 5 at i=1 and the
            // result is First+1. With completed 4, the sum of 5 overshoots at i=1 and the result
            // is First+0.
            for (var i = 0; i < data.Length; ++i)
            {
                sum += data[i].ToRational(calcMode);
                if (sum == completedRational)
                    return Range.First.Date.AddDays(i);
                else if (sum > completedRational)
                    return Range.First.Date.AddDays(Math.Max(0, i - 1));
            }
            return Range.Last;
        }

        /// <summary>
        /// Returns completed work divided by the work scheduled before the report date. With 6 done
        /// and 4 scheduled it returns 1.5. It falls back to 1 when the report date is on or before
        /// the first day, when the total is zero, or when nothing was scheduled before.
        /// </summary>
        public Rational VelocityAt(DateTime reportDate, AmountType calcMode)
        {
            var prevDay = reportDate.AddDays(-1);
            if (Range.First > prevDay || TotalAmount.IsZero)
                return 1;

            var daysBefore = new DaysRange(Range.First, prevDay);
            // Days outside the data array count as zero through the two-argument indexer.
            var doneBefore = daysBefore.GetDays().Select(d => this[d, WorkAmount.Zero]).Sum();
            var completedWork = CompletedWork.ToRational(calcMode);
            var completedBefore = doneBefore.ToRational(calcMode);
            if (completedBefore.IsZero) return 1;

            return completedWork / completedBefore;
        }

        //8. a. Вычислите темп выполнения работ в текущий день, исходя из темпа в предыдущие дни или темпа, 
        //равного 100%, когда нет предыдущих дней.
        //10. Спрогнозируйте дату завершения проекта, исходя из скорости, вычисленной в п. 8, и определите количество дней, 
        //которые занимает проект, исключая выходные и праздничные дни, указанные в календаре проекта.
        //12. Получите окончательную прогнозную дату завершения проекта путем добавления выходных и праздника дней в п. 10.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        public DateTime? GetForecastDate(double minComplete, DateTime reportDate, AmountType calcMode, 
            GetWorkdaysCount workdaysInRange, 
            SkipWorkdays skipWorkdays)
        {
            Contract.AllIsNotNull(workdaysInRange, skipWorkdays);

            GetData();
            if (Range.First >= reportDate)
                return null;

            // Progress as a percentage. No forecast is made below minComplete or once the work is
            // complete.
            var complete = (Progress(calcMode) * 100).ToDouble();
            if (complete < minComplete || complete >= 100) return null;

            var rest = Range;
            // Counts the workdays in the whole range. If that count is zero, the plain day count
            // is used instead.
            var daysCount = workdaysInRange(rest);
            if (daysCount == 0) daysCount = rest.Length;

            var velocity = VelocityAt(reportDate, calcMode);
            if (velocity.IsZero) return null;

            // For example, 20 workdays at velocity 1.25 give 16 days. The offset passed on is 15,
            // because the first day counts as day one, and Max keeps the offset non-negative.
            var endDays = Numbers.Roundup(daysCount / velocity.ToDouble());
            return skipWorkdays(rest.First, Math.Max(0, endDays - 1));
        }

        public Rational Progress(AmountType calcMode)
        {
            var completed = CompletedWork.ToRational(calcMode);
            var total = TotalAmount.ToRational(calcMode);
            if (total.IsZero)
                return 0;
            return completed / total;
        }

        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        public WorkAmount this[DateTime day] => GetData()[Range.Index(day)];

        [SuppressMessage("Microsoft.Design", "CA1023:IndexersShouldNotBeMultidimensional")]
        public WorkAmount this[DateTime day, WorkAmount defaultValue]
        {
            get
            {
                int i = Range.Index(day);
                // Any day whose index falls outside the data array yields defaultValue.
                if (i < 0 || i >= GetData().Length)
                    return defaultValue;
                return GetData()[i];
            }
        }

        public WorkAmount CompletedWork
        {
            get
            {
                if (_Complete == null) Recalculate();

                return _Complete ?? WorkAmount.Zero;
            }
        }
        public WorkAmount RemainingWork => IsWorkCompleted ? WorkAmount.Zero : TotalAmount - CompletedWork;
        public WorkAmount TotalAmount
        {
            // The sum is cached in _Total on the first read and stays there until Invalidate.
            get { return _Total ?? (_Total = GetData().Sum()).Value; }
        }

        public bool IsWorkCompleted => CompletedWork == TotalAmount;

        /// <summary>
        /// Clears all three caches so the next read recalculates them. Both Changed and the weak
        /// trigger are raised, but the trigger only if it has been created.
        /// </summary>
        protected virtual void Invalidate()
        {
            _data = null;
            _Complete = null;
            _Total = null;

            Changed?.Invoke(this, EventArgs.Empty);
            _changedTrigger?.Raise();
        }

        public WorkAmount[] GetData() 
            => _data ?? Recalculate();

        /// <summary>
        /// GetData reads _data outside the lock, so the check is repeated under _sync, and
        /// concurrent first callers then run Calculate only once.
        /// </summary>
        private WorkAmount[] Recalculate()
        {
            WorkAmount completed;
            lock (_sync)
                if (_data == null)
                {
                    _data = Calculate(out completed);
                    _Complete = completed;
                    Modified("CompletedWork");
                }
            return _data;
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
        protected abstract WorkAmount[] Calculate(out WorkAmount complete);
        private object _sync = new object();

        public event EventHandler Changed;

        /// <summary>
        /// The weak trigger is created on first access.
        /// </summary>
        public IWeakEvent ChangedTrigger => _changedTrigger ?? (_changedTrigger = new WeakEvent(this));

        ~DiagramDataItem() => Dispose(false);

        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets the flag; the finalizer calls this with false.
        /// </summary>
        protected virtual void Dispose(bool disposing) => IsDisposed = true;

        public WorkAmount ValueAt(DateTime day) => this[day, WorkAmount.Zero];

        /// <summary>
        /// Null-object diagram: its default range must have length zero, and it yields an empty
        /// array with zero completed.
        /// </summary>
        class EmptyDiagram : DiagramDataItem
        {
            private static DaysRange emptyRange = default(DaysRange);
            private static WorkAmount[] emptyAmounts = new WorkAmount[0];

            public EmptyDiagram()
            {
                Range = emptyRange;
            }

            protected override WorkAmount[] Calculate(out WorkAmount Complete)
            {
                Verify.IsTrue(Range.Length == 0);
                Complete = WorkAmount.Zero;
                return emptyAmounts;
            }
        }
    }
}
