/*
 * Holds an amount of work as two Rational quantities, hours and tasks, and applies sums,
 * differences and scaling to each component separately. Equality needs both components to match.
 * Ordering looks at hours first and uses tasks only to break ties. Dividing one amount by another
 * gives a single Rational ratio. Create builds an amount with just one component set, chosen by an
 * AmountType.
 */
using System;
using System.Globalization;

using ZentaNia.Core;

namespace ZentaNia.Calculation {
  /// <summary>Defines working time amount, in hours and tasks</summary>
  public struct WorkAmount {
    public static WorkAmount Zero { get { return _zero; } }

    Rational _hours;
    /// <summary>Working time amount in hours</summary>
    public Rational Hours {
      get { return _hours; }
      set { _hours = value; }
    }

    private Rational _tasks;
    /// <summary>Working time amount in tasks</summary>
    public Rational Tasks {
      get { return _tasks; }
      set { _tasks = value; }
    }

    /// <summary>
    /// Both components only need to be zero or below, so a negative amount such as -2h/0t also
    /// counts as zero here.
    /// </summary>
    public bool IsZero { get { return (Hours <= 0) && (Tasks <= 0); } }

    #region Construction
    public WorkAmount(Rational hours, Rational tasks) {
      _hours = hours;
      _tasks = tasks;
    }

    public WorkAmount(int hours, int tasks) {
      _hours = new Rational(hours);
      _tasks = new Rational(tasks);
    }
    #endregion

    #region Operators
    public static WorkAmount operator+(WorkAmount amount1, WorkAmount amount2) {
      return amount1.Add(amount2);
    }
    /// <summary>Adds two amounts</summary>
    /// <param name="amount">Amount to add to this object</param>
    /// <returns>Sum of two amounts</returns>
    public WorkAmount Add(WorkAmount amount) {
      return new WorkAmount(Hours + amount.Hours, Tasks + amount.Tasks);
    }

    public static WorkAmount operator-(WorkAmount amount1, WorkAmount amount2) {
      return Subtract(amount1, amount2);
    }
    /// <summary>Subtracts one amount from another</summary>
    /// <returns>Difference of amounts</returns>
    public static WorkAmount Subtract(WorkAmount amount1, WorkAmount amount2) {
      return new WorkAmount(amount1.Hours - amount2.Hours, amount1.Tasks - amount2.Tasks);
    }

    public static WorkAmount operator*(WorkAmount wa, Rational factor) {
      return WorkAmount.Multiply(wa, factor);
    }
    /// <summary>Multiplies amount by rational</summary>
    /// <param name="factor">Factor to multiply by</param>
    /// <returns>Multiplied amount</returns>
    public static WorkAmount Multiply(WorkAmount wa, Rational factor) {
      return new WorkAmount(wa.Hours * factor, wa.Tasks * factor);
    }

    /// <summary>
    /// Scales both components by the same factor, so 6h/3t divided by 3 gives 2h/1t.
    /// </summary>
    public static WorkAmount operator/(WorkAmount wa, Rational factor) {
      return new WorkAmount(wa.Hours / factor, wa.Tasks / factor);
    }

    public static Rational operator/(WorkAmount amount1, WorkAmount amount2) {
      return amount1.Divide(amount2);
    }
    public Rational Divide(WorkAmount amount2) {
      // The IsZero test means a divisor such as 0h/-1t also raises DivideByZeroException, not just
      // 0h/0t.
      if(amount2.IsZero)
        throw new DivideByZeroException();
      // The ratio comes from one component only. It uses hours unless the divisor has no hours,
      // and in that case it uses tasks. For example, 6h/3t divided by 2h/5t gives 3, and the tasks
      // are ignored. 4h/6t divided by 0h/2t gives 3.
      if(amount2.Hours == 0)
        return Tasks / amount2.Tasks;

      return Hours / amount2.Hours;
    }

    public static bool operator!=(WorkAmount amount1, WorkAmount amount2) {
      return (amount1.Hours != amount2.Hours) || (amount1.Tasks != amount2.Tasks);
    }

    public static bool operator==(WorkAmount amount1, WorkAmount amount2) {
      return (amount1.Hours == amount2.Hours) && (amount1.Tasks == amount2.Tasks);
    }

    public static bool operator<(WorkAmount amount1, WorkAmount amount2) {
      return WorkAmount.Compare(amount1, amount2) < 0;
    }
    public static int Compare(WorkAmount amount1, WorkAmount amount2) {
      if(amount1 == amount2)
        return 0;
      // Hours decide the order, so 1h/9t is less than 2h/0t. Tasks are compared only when the
      // hours are equal.
      if(amount1.Hours != amount2.Hours)
        return amount1.Hours.CompareTo(amount2.Hours);

      return amount1.Tasks.CompareTo(amount2.Tasks);
    }

    public static bool operator>(WorkAmount amount1, WorkAmount amount2) {
      return WorkAmount.Compare(amount1, amount2) > 0;
    }

    public static WorkAmount Min(WorkAmount amount1, WorkAmount amount2) {
      // On a tie, or when amount1 is larger, amount2 is returned.
      if(amount1 < amount2)
        return amount1;

      return amount2;
    }

    public override bool Equals(object obj) {
      if(!(obj is WorkAmount))
        return false;

      return this == (WorkAmount)obj;
    }
    public override int GetHashCode() {
      return base.GetHashCode();
    }
    #endregion
    #region ToString
    public override string ToString() {
      // Produces text such as "3h/1t", and each Rational is formatted with the current culture.
      return string.Format(CultureInfo.CurrentCulture, "{0}h/{1}t", Hours, Tasks);
    }
    #endregion

    #region Create static
    public static WorkAmount Create(AmountType calcMode, Rational amount) {
      // Every mode other than TASK places the amount in hours.
      if(calcMode != AmountType.TASK) {
        return new WorkAmount(amount, Rational.Zero);
      } else {
        return new WorkAmount(Rational.Zero, amount);
      }
    }
    #endregion

    /// <summary>
    /// Backs Zero. Since WorkAmount is a struct, each read of Zero hands out a copy, so changing
    /// that copy's Hours or Tasks leaves this field unchanged.
    /// </summary>
    static readonly WorkAmount _zero = new WorkAmount(Rational.Zero, Rational.Zero);
  }
}
