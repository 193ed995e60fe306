using System;
using System.Xml.Serialization;

namespace ExternalProjectImporter
{
    // The exchange model in the shape xsd.exe gives, so that XmlSerializer writes and reads it:
    // the import saves each fetched project with it and the InternalXML reader reads it back.
    // Dates of projects and milestones are kept as xml date text (see XmlConverter).

    [Serializable]
    [XmlInclude(typeof(ProjectTrack))]
    [XmlInclude(typeof(ProjectPlan))]
    public class projectType
    {
        public string name { get; set; }
        public string URL { get; set; }
        public string startDate { get; set; }
        public string dueDate { get; set; }
        public DateTime ReportDate { get; set; }
        public string priority { get; set; }
        public string leaderID { get; set; }

        [XmlArrayItem("milestone", IsNullable = false)]
        public milestoneType[] milestones { get; set; }

        [XmlArrayItem("performer", IsNullable = false)]
        public performerType[] performers { get; set; }
    }

    /// <summary>A project of a tracker: tickets with their dates.</summary>
    [Serializable]
    public class ProjectTrack : projectType
    {
        [XmlArrayItem("workitem", IsNullable = false)]
        public TrackItemType[] workitems { get; set; }
    }

    /// <summary>A planned project: tasks with their periods.</summary>
    [Serializable]
    public class ProjectPlan : projectType
    {
        [XmlArrayItem("workitem", IsNullable = false)]
        public PlanItemType[] workitems { get; set; }
    }

    [Serializable]
    [XmlInclude(typeof(TrackItemType))]
    [XmlInclude(typeof(PlanItemType))]
    public class WorkItemType
    {
        public string ID { get; set; }
        public string name { get; set; }
        public WorkItemTypeState state { get; set; }
        /// <summary>Percent complete, 0..100, as text.</summary>
        public string progress { get; set; }
        public double amount { get; set; }
        [XmlIgnore]
        public bool amountSpecified { get; set; }
        /// <summary>The artifactID of the milestone the item belongs to.</summary>
        public string milestone { get; set; }

        [XmlElement("performer")]
        public WorkItemTypePerformer[] performer { get; set; }
    }

    [Serializable]
    public class TrackItemType : WorkItemType
    {
        public DateTime start { get; set; }
        [XmlIgnore]
        public bool startSpecified { get; set; }
        public DateTime finish { get; set; }
        [XmlIgnore]
        public bool finishSpecified { get; set; }
    }

    [Serializable]
    public class PlanItemType : WorkItemType
    {
        [XmlElement("period")]
        public PlanItemTypePeriod[] period { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class PlanItemTypePeriod
    {
        public DateTime start { get; set; }
        public DateTime finish { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class WorkItemTypePerformer
    {
        /// <summary>The ID of a performer of the project.</summary>
        public string ID { get; set; }
        /// <summary>Share of the item's work, as integer text; 100 when missing.</summary>
        public string participation { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum WorkItemTypeState
    {
        @new,
        in_progress,
        closed,
        deleted,
        NOT_STARTED,
        INPROGRESS,
        COMPLETED,
        Opened,
        Closed,
        New,
        Active,
    }

    [Serializable]
    public class milestoneType
    {
        public string ID { get; set; }
        public string artifactID { get; set; }
        public string name { get; set; }
        public string startDate { get; set; }
        public string dueDate { get; set; }
        public string factDate { get; set; }
    }

    [Serializable]
    public class performerType
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }

        [XmlElement("attribute")]
        public performerTypeAttribute[] attribute { get; set; }

        [XmlElement("skill")]
        public string[] skill { get; set; }
    }

    /// <summary>
    /// A named value of a performer; names equal to a ContactTags member, in any case, become
    /// contacts.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class performerTypeAttribute
    {
        [XmlAttribute]
        public string name { get; set; }
        [XmlText]
        public string value { get; set; }
    }

    /// <summary>
    /// The contact kinds of a worker, one name each; performer attributes are matched by these
    /// names in any case and stored under them.
    /// </summary>
    public enum ContactTags
    {
        email,
        www,
        skype,
        icq,
        googleTalk,
        mSNMessengerAddress,
        yahooMessanger,
        UserName,
        System,
        ZalridexUser,
    }
}
