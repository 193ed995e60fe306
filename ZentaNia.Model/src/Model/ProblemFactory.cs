/*
 * Base classes for problem generators. ProblemFactory declares the problem types a factory reports
 * and the Generate entry point. ProjectWorksProblemFactory adds helpers that build one Problem for
 * a project, a milestone or a work part, with merged day ranges.
 */
using System;
using ZentaNia.Core;
using System.Collections.Generic;
using ZentaNia.Calculation;

namespace ZentaNia.Model
{
    /// <summary>
    /// Generic class for problem generation.
    /// For each type of problem new derived class is required
    /// </summary>
    public abstract class ProblemFactory
    {
        public abstract IEnumerable<ProblemType> SupportedTypes { get; }
        public abstract IEnumerable<Problem> Generate(EmploymentsModel empm, bool includeInactivePropjects, bool includeInactiveEmployees, DateTime today, AmountType calcMode);
    }
    public abstract class ProjectWorksProblemFactory : ProblemFactory
    {
        /// <summary>
        /// The typed overloads below fall back to this one unless a subclass overrides them.
        /// </summary>
        protected abstract string GetDescriptionString();
        protected virtual string GetDescriptionString(Project project) { return GetDescriptionString(); }
        protected virtual string GetDescriptionString(Milestone milestone) { return GetDescriptionString(); }
        protected virtual string GetDescriptionString(WorkPart wp) { return GetDescriptionString(); }

        /// <summary>
        /// Each CreateProblem overload merges the given ranges with DaysRange.Merge and fills only
        /// the slot for its own subject, passing null for the others.
        /// </summary>
        protected Problem CreateProblem(ProblemType type, Project project, IEnumerable<DaysRange> ranges)
        {
            return new Problem(type, GetDescriptionString(project), DaysRange.Merge(ranges), project, null, null, null );
        }
        protected Problem CreateProblem(ProblemType type, Milestone milestone, IEnumerable<DaysRange> ranges)
        {
            return new Problem (type, GetDescriptionString(milestone), DaysRange.Merge(ranges), null, milestone, null, null );
        }
        protected Problem CreateProblem(ProblemType type, WorkPart wp, IEnumerable<DaysRange> ranges)
        {
            return new Problem (type, GetDescriptionString(wp), DaysRange.Merge(ranges), null, null, null, wp);
        }
    }
}
