/*
 * Returns the later or earlier of two DateTime values, each with one strict comparison.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  public static class DateTimeTools
  {
    public static DateTime Max(DateTime dayA, DateTime dayB)
    {
      if(dayA > dayB)
        return dayA;
      else
        return dayB;
    }

    public static DateTime Min(DateTime dayA, DateTime dayB)
    {
      // On equal times the test is false, so Min returns the first argument and Max the second.
      if(dayA > dayB)
        return dayB;
      else
        return dayA;
    }
  }
}
