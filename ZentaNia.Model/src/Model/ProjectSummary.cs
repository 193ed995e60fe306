/*
 * ProjectSummary is a bindable holder for start, finish, cost and work amount, raising a change
 * notification on every set. ProjectWorksSummary copies given plan and fact summaries into two new
 * ProjectSummary objects when it is built. Save copies the possibly edited objects back into the
 * summaries passed to it, so edits reach them only through Save.
 */
using System;
using System.Collections.Generic;
using PPMObjects;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public class ProjectSummary : NotifyPropertyChanged, IProjectSummary, IWorksSummary
    {
        private DateTime? _start;
        private DateTime _finish;
        private Double _cost;
        private double _workAmount;

        /// <summary>
        /// Start may be null, while Finish always holds a date.
        /// </summary>
        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; Modified("Start"); }
        }
        public Double Cost
        {
            get { return _cost; }
            set { _cost = value; Modified("Cost"); }
        }
        public DateTime Finish
        {
            get { return _finish; }
            set { _finish = value; Modified("Finish"); }
        }

        public double WorkAmount
        {
            get { return _workAmount; }
            set { _workAmount = value; Modified("WorkAmount"); }
        }
    }

    public class ProjectWorksSummary
    {
        public ProjectWorksSummary(IProjectSummary planSummary, IProjectSummary factSummary)
        {
            Contract.IsNotNull(planSummary);
            Contract.IsNotNull(factSummary);
            Plan = new ProjectSummary();
            Fact = new ProjectSummary();
            // Plan and Fact are new objects rather than the arguments themselves, so editing them
            // leaves the source summaries untouched.
            CopyIt.CopyTo(planSummary, Plan);
            CopyIt.CopyTo(factSummary, Fact);
        }

        public ProjectSummary Plan { get; private set; }
        public ProjectSummary Fact { get; private set; }

        public void Save(IProjectSummary planSummary, IProjectSummary factSummary)
        {
            // Both targets are checked before anything is copied, so a null target leaves both
            // unchanged.
            Contract.AllIsNotNull(factSummary, planSummary);
            CopyIt.CopyTo(Plan, planSummary);
            CopyIt.CopyTo(Fact, factSummary);
        }
    }
}
