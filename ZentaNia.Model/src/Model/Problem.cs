/*
 * Holds one detected problem: its type and the factory taken from that type, a description, the
 * date ranges where it occurs, and the project, milestone, worker or work part it concerns.
 * Everything is set once in the constructor and exposed read-only. The ranges are read from the
 * caller's sequence into a fresh collection, so later changes to that sequence do not reach the
 * problem. GetObject picks the single object that the problem is shown against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Factory;

namespace ZentaNia.Model
{
    public class Problem
    {
        public Problem(ProblemType type, string descr, IEnumerable<DaysRange> ranges, Project prj, Milestone ms, Worker empl, WorkPart wp)
        {
            // The factory is read from the type, so a null type fails here.
            Factory = type.Factory;
            Type = type;
            Description = descr;

            WeakObservableCollection<DaysRange> localization = new WeakObservableCollection<DaysRange>();
            localization.AddRange(ranges);
            this.Ranges = localization.ToReadOnly();
            
            Project = prj;
            Employee = empl;
            Milestone = ms;
            WorkPart = wp;
        }

        public Core.IReadOnlyCollection<DaysRange> Ranges
        {
            get;
            private set;
        }

        public string Description
        {
            get;
            private set;
        }

        public Project Project
        {
            get;
            private set;
        }

        public Milestone Milestone
        {
            get;
            private set;
        }

        public Worker Employee
        {
            get;
            private set;
        }

        public WorkPart WorkPart
        {
            get;
            private set;
        }

        public ProblemFactory Factory
        {
            get; private set;
        }

        public ProblemType Type
        {
            get; private set;
        }

        public override string ToString()
        {
            // A description "Overload" with two ranges gives "Overload " followed by the two range
            // texts joined by ", ".
            return Description + " " + string.Join(", ", Ranges.Select(x => x.ToString()));
        }

        public object GetObject()
        {
            // The checks run in fixed priority, so a problem that names both a project and a
            // worker returns the project.
            if (Project != null) return Project;
            if (Milestone != null) return Milestone;
            if (Employee != null) return Employee;
            if (WorkPart != null) return WorkPart;
            else return null;
        }
    }
}
