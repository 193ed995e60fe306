/*
 * Pins down how WorkAmount carries hours and tasks side by side. The tests cover which unit a mode
 * selects, arithmetic that keeps both units, division that falls back from hours to tasks, and how
 * percentages and rounding come out.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Calculation
{
    public class WorkAmountTests
    {
        [Fact]
        public void ModeChoosesTheUnit()
        {
            Assert.Equal(new WorkAmount(0, 5), WorkAmount.Create(AmountType.Tasks, 5));
            Assert.Equal(new WorkAmount(5, 0), WorkAmount.Create(AmountType.WorkingHours, 5));
            var wa = new WorkAmount(8, 2);
            // The first constructor argument is hours and the second is tasks, so hours mode reads
            // 8 from (8, 2).
            Assert.Equal(new Rational(8), wa.ToRational(AmountType.Hours));
            Assert.Equal(new Rational(2), wa.ToRational(AmountType.TASK));
        }

        [Fact]
        public void ArithmeticKeepsBothUnits()
        {
            var sum = new[] { new WorkAmount(8, 1), new WorkAmount(4, 2) }.Sum();
            Assert.Equal(new WorkAmount(12, 3), sum);
            // Subtraction works per unit: (12, 3) - (8, 2) = (4, 1).
            Assert.Equal(new WorkAmount(4, 1), sum - new WorkAmount(8, 2));
            // Tasks stay exact: 3 / 2 is kept as the fraction 3/2, not rounded.
            Assert.Equal(new WorkAmount(6, new Rational(3) / 2), sum / 2);
            Assert.Equal(WorkAmount.Zero, Enumerable.Empty<WorkAmount>().Sum());
            // Hours decide the order here: 2 hours is less than 3 hours even with 9 tasks against
            // 0.
            Assert.True(new WorkAmount(2, 9) < new WorkAmount(3, 0));
        }

        [Fact]
        public void DivisionTakesHoursElseTasks()
        {
            // Hours are divided when the divisor has hours: 8 / 4 = 2, and the tasks are ignored.
            Assert.Equal(new Rational(2), new WorkAmount(8, 2) / new WorkAmount(4, 1));
            // The divisor has no hours, so tasks are divided: 6 / 3 = 2.
            Assert.Equal(new Rational(2), new WorkAmount(8, 6) / new WorkAmount(0, 3));
            Assert.Throws<DivideByZeroException>(() => new WorkAmount(8, 6) / WorkAmount.Zero);
        }

        [Fact]
        public void PercentAndRoundingByMode()
        {
            Assert.Equal(new Rational(25), new WorkAmount(1, 3).PercentOf(new WorkAmount(1, 12), AmountType.Tasks));
            // A zero total gives zero percent instead of throwing.
            Assert.Equal(Rational.Zero, new WorkAmount(1, 3).PercentOf(new WorkAmount(0, 0), AmountType.Tasks));
            Assert.Equal(33.3, (new Rational(100) / 3).Round1());
            Assert.Equal(0.67, (new Rational(2) / 3).RoundN(2));
            // 49/4 = 12.25 becomes 12.3, so a half rounds away from zero and not to even.
            Assert.Equal(12.3, (new Rational(49) / 4).Round1());
            // 1/8 = 0.125 likewise rounds up to 0.13 at two places.
            Assert.Equal(0.13, (new Rational(1) / 8).RoundN(2));
        }
    }
}
