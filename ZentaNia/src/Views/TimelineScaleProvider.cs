/*
 * Base for zoom levels: DaySize in pixels per day, and element sequences walked forward or
 * backward from a date.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Views
{
  public abstract class TimelineScaleProvider
  {
    public double DaySize { get; protected set; }

    public abstract IEnumerable<TimelineElement> GetElements(DateTime innerDate);

    public abstract IEnumerable<TimelineElement> ReverseGetElements(DateTime innerDate);
  }
}
