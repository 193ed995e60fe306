using System;

namespace PPMObjects
{
    public interface IProjectSummary : IWorksSummary
    {
        /// <summary>
        /// usually this is value for Begin property for 
        /// works with target Milestone Index equals 0
        /// </summary>
        DateTime? Start { get; set; }
    }
}
