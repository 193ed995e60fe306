/*
 * Describes a worker and the worker status values.
 */
using System;
using System.Collections.Generic;
using ZentaNia.Core;

namespace PPMObjects
{
    /// <summary>
    /// Aliases share values: OnCurrentProject equals Active and Fired equals Inactive.
    /// </summary>
    public enum WorkerStatus { Active, Inactive, OnCurrentProject = Active, Fired = Inactive }
    /// <summary>
    /// A worker is a contact, a property holder and a stored object.
    /// </summary>
    public interface IWorker : IContactInformation, IHasProperties, IStoredObject
    {
        /// <summary>
        /// Status and Position are histories, so they change through Modify with a comment.
        /// </summary>
        IHistory<Nullable<WorkerStatus>> Status { get; }
        string DisplayName { get; set; }
        IAttachmentsCollection Attachments { get; }
        IDictionary<DateTime, string> Comments { get; }

        IHistory<string> Position { get; }
        ICollection<string> Skills { get; }

        /// <summary>
        /// Maximal output (in person-hours) per one day (independent on calendar)
        /// </summary>
        ITimeline<double> MaxOutputPerDay { get; }

        IWorkerCost Cost { get; }

        /// <summary>
        /// Returns this worker's employments and calendar exceptions for the given model.
        /// </summary>
        IWorkerModelSummary this[IModel model] { get; }
    }
}
