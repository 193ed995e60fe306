using System.Collections.Generic;

namespace PPMObjects
{
    public interface IWorkerModelSummary
    {
        /// <summary>
        /// List of Employments is read only
        /// </summary>
        IObjectsList<IEmployment> Employments { get; }

        /// <summary>
        /// Worker-specific exceptions for the given model.
        /// </summary>
        ICollection<DayExceptionDefinition> CalendarExceptions { get; }
    }
}
