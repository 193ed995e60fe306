/*
 * A unit of work with a skill, an amount, optional dates and its worker employments.
 */
using System;
using ZentaNia.Core;

namespace PPMObjects
{
    public interface IWorkPart
    {
        string ID { get; }
        string Name { get; set; }
        string MajorSkill { get; set; }

        /// <summary>in %</summary>
        Rational Amount { get; set; }
        Rational AltAmount { get; set; }
        DateTime? Begin { get; set; }
        DateTime? End { get; set; }

        IEmploymentsCollection Employments { get; }
        /// <summary>
        /// TargetMilestone ties the work part to a milestone of its project.
        /// </summary>
        IMilestone TargetMilestone { get; set; }
    }
}
