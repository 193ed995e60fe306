/*
 * Links a worker to a work part with an amount and optional dates, plus the collection that
 * manages these links.
 */
using System;
using ZentaNia.Core;

namespace PPMObjects
{
    public interface IEmployment
    {
        string ID { get; }
        string ArtifactID { get; set; }
        IWorker Employer { get; }
        IWorkPart WorkPart { get; }

        /// <summary>
        /// in Person/day
        /// </summary>
        Rational Amount { get; set; }
        Rational AltAmount { get; set; }
        DateTime? Begin { get; set; }
        DateTime? End { get; set; }
        bool? IsCompleted { get; set; }
    }
    public interface IEmploymentsCollection : IObjectsList<IEmployment>
    {
        /// <summary>
        /// Add takes the worker and returns the new employment. Removal works either by instance or
        /// by its ID string.
        /// </summary>
        IEmployment Add(IWorker Employer);
        void Remove(IEmployment item);
        void Remove(string ID);
        void Clear();
    }
}
