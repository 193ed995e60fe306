/*
 * The descriptive data of a project: name, goals, people, comments, attachments and tracked
 * values.
 */
using System;
using System.Collections.Generic;
namespace PPMObjects
{
    public interface IProjectDescription : IHasProperties
    {
        string Name { get; set; }
        /// <summary>
        /// DueDate and Leader are histories, so they change through Modify with a comment instead
        /// of a setter.
        /// </summary>
        IHistory<DateTime?> DueDate { get; }
        IHistory<IWorker> Leader { get; }
        string Goals { get; set; }
        /// <summary>
        /// Comments are keyed by DateTime, so two comments with the same timestamp cannot both be
        /// kept.
        /// </summary>
        IDictionary<DateTime, string> Comments { get; }
        IAttachmentsCollection Attachments { get; }
        string Customer { get; set; }
        string Manager { get; set; }
        string User { get; set; }
        string Sponsor { get; set; }
    }
}
