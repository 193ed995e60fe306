/*
 * Links each imported milestone to an existing project milestone with the same artifact ID, or to
 * a new one, and then picks a project deadline that must not fall before any milestone date. Links
 * are registered through ctx.SetMilestoneLink. Milestones are keyed by artifact ID, and the
 * deadline is keyed by ImportContext.DeadLine. MilestoneLink turns the imported XML date strings
 * into dates, using the fact date when the due date is empty, both when it builds a new project
 * milestone and when it updates a matched one.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using ExternalProjectImporter;
using ZentaNia.Elements;
using ZentaNia.Model;
using ZentaNia.Core;
namespace ZentaNia.Import
{
    internal static class MilestoneImporter
    {
        public static void ImportMilestones(ImportContext ctx, LongWorkItem wi) 
        {
            if (ctx.Data.milestones != null && ctx.Data.milestones.Any())
            {
                foreach (var ims in ctx.Data.milestones)
                {
                    // Matching is by ArtifactID only; an imported milestone with no match gets a
                    // one-argument link that holds only the imported data.
                    var match = ctx.Project.Milestones.FirstOrDefault(ms => ms.ArtifactID == ims.artifactID);
                    if (match == null)
                    {
                        ctx.SetMilestoneLink(ims.artifactID, new MilestoneLink(ims));
                    }
                    else
                    {
                        ctx.SetMilestoneLink(ims.artifactID, new MilestoneLink(ims, match));
                    }
                }
            }

            var finishDate = GetLastFinishDate(ctx.Data);
            // Null when ctx.Milestones is empty, so Max is never called on an empty sequence.
            var lastMilestoneDueDate = !ctx.Milestones.Any()? (DateTime?)null : ctx.Milestones.Max(x => x.DueDate);
            var orgDeadline = string.IsNullOrEmpty(ctx.Data.dueDate) ? (DateTime?)null : XmlConvert.ToDateTime(ctx.Data.dueDate, XmlDateTimeSerializationMode.Unspecified);
            // The document's own dueDate is used if it is later than every milestone; otherwise
            // the last work item finish date is used if that is later. Example: milestones due Mar
            // 1, dueDate Feb 1, last finish Apr 1: the first test fails, the second passes, and
            // the deadline is Apr 1. If neither date is later, no deadline link is added.
            if (orgDeadline != null && (lastMilestoneDueDate == null || lastMilestoneDueDate.Value < orgDeadline.Value))
            {
                SetDeadLine(ctx, orgDeadline.Value);
            } else
            if (finishDate != null  &&  (lastMilestoneDueDate == null || lastMilestoneDueDate.Value < finishDate.Value))
            {
                SetDeadLine(ctx, finishDate.Value);
            } else
            if (!ctx.Milestones.Any())
            {
                throw new OperationFailedException(new FailMessage(RStrings.GetString(StringResource.ProjectFinishDateNotSpecified), RStrings.GetString(StringResource.SpecifyProjectFinishDate)));
            }
        }

        
        /// <summary>
        /// Adds a link for the deadline milestone, found by its fixed name ImportContext.DeadLine
        /// rather than by artifact ID. A project milestone that already has that name becomes the
        /// link's instance.
        /// </summary>
        private static void SetDeadLine(ImportContext ctx, DateTime deadLine)
        {
            var deadLineMilestone = ctx.Project.Milestones.FirstOrDefault(m => { return m.Name == ImportContext.DeadLine; });
            // This made-up record has only a name and a due date, written in the same XML format
            // that the link later parses back. It has no artifact ID and no fact date.
            var imported = new milestoneType { dueDate = XmlConvert.ToString(deadLine, XmlDateTimeSerializationMode.Unspecified), name = ImportContext.DeadLine };
            if (deadLineMilestone == null)
            {
                ctx.SetMilestoneLink(ImportContext.DeadLine, new MilestoneLink(imported));
            }
            else
            {
                ctx.SetMilestoneLink(ImportContext.DeadLine, new MilestoneLink(imported, deadLineMilestone));
            }
        }
        
        
        /// <summary>
        /// For a ProjectPlan, returns the latest finish across every period of every work item. For
        /// a ProjectTrack, only items whose finish is flagged as specified count. Returns null when
        /// there are no items, no specified finishes, or the document is of any other type.
        /// </summary>
        private static DateTime? GetLastFinishDate(projectType projectType)
        {
            if (projectType is ProjectPlan)
            {
                var plan = projectType as ProjectPlan;
                var wis = plan.workitems;
                if (wis == null || !wis.Any()) return null;
                var finishDates = wis.SelectMany(t => t.period);
                return finishDates.Max(p => p.finish);

            }
            else if (projectType is ProjectTrack)
            {
                var track = projectType as ProjectTrack;
                var wis = track.workitems;
                if (wis == null || !wis.Any()) return null;
                var finishedWis = wis.Where(t => t.finishSpecified);
                if (finishedWis.Any())
                {
                    return finishedWis.Max(t => t.finish);
                }
                
            }

            return null;
        }
    }
    /// <summary>
    /// Pairs an imported milestoneType with a project Milestone; the project milestone is either
    /// passed in or produced by createInstance.
    /// </summary>
    internal class MilestoneLink : ObjectLink<milestoneType, Milestone>
    {
        public MilestoneLink(milestoneType x) : base(x) { }
        public MilestoneLink(milestoneType x, Milestone y) : base(x, y) { }

        public DateTime DueDate
        {
            get
            {
                // Prefers the imported record's date, using factDate when dueDate is empty, so a
                // deadline link made by SetDeadLine reports its due date without needing a project
                // milestone.
                if (Imported != null)
                {
                    var dt = string.IsNullOrEmpty(Imported.dueDate) ? Imported.factDate : Imported.dueDate;
                    return XmlConvert.ToDateTime(dt, XmlDateTimeSerializationMode.Unspecified);
                }

                return Instance.DueDate;
            }
                
        }

        protected override Milestone createInstance(milestoneType _imported, ImportContext ctx)
        {
            var ms = ctx.Project.NewMilestone();
            ms.ArtifactID = _imported.artifactID;
            ms.Name = _imported.name;
            // Same fallback as DueDate, so a record with only a fact date gets that date as its
            // due date too.
            var dt = string.IsNullOrEmpty(_imported.dueDate) ? _imported.factDate : _imported.dueDate;
            ms.DueDate = XmlConvert.ToDateTime(dt, XmlDateTimeSerializationMode.Unspecified);
            if (!string.IsNullOrEmpty(_imported.factDate))
            {
                ms.FactDate = XmlConvert.ToDateTime(_imported.factDate, XmlDateTimeSerializationMode.Unspecified);
            }
            
            return ms;
        }

        /// <summary>
        /// Changes a matched milestone. Each date is overwritten only when the imported string is
        /// non-empty, so an empty dueDate keeps the existing date. Name is always copied.
        /// </summary>
        protected override void UpdateInstance(milestoneType _imported, Milestone _created)
        {
            // A null imported record leaves the milestone unchanged.
            if (_imported == null) return;
            if (!string.IsNullOrEmpty(_imported.dueDate))
            {
                _created.DueDate = XmlConvert.ToDateTime(_imported.dueDate, XmlDateTimeSerializationMode.Unspecified);
            }

            if (!string.IsNullOrEmpty(_imported.factDate))
            {
                _created.FactDate = XmlConvert.ToDateTime(_imported.factDate, XmlDateTimeSerializationMode.Unspecified);
            }
            
            _created.Name = _imported.name;
        }
    }
}
