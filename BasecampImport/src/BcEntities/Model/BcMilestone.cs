/*
 * Holds one milestone read from an XML element. Every field but Id is nullable, so an absent or
 * unparseable child leaves its property null. All setters are private, so values are set only in
 * Create.
 */
namespace BasecampImport.BcEntities.Model {
    using BasecampImport.Extensions;
    using System;
    using System.Xml.Linq;

    class BcMilestone : IBcEntity, IFactoryMethod<BcMilestone> {
        #region IBcEntity Members

        public Int32 Id { get; private set; }
        public String Title { get; private set; }
        public DateTime? Deadline { get; private set; }
        public Int32? ProjectId { get; private set; }
        public Int32? CreatorId { get; private set; }
        public DateTime? CreatedOn { get; private set; }
        public DateTime? CompletedOn { get; private set; }
        public Int32? CompleterId { get; private set; }
        public Boolean? Completed { get; private set; }
        public Int32? CommentsCount { get; private set; }
        public String ResponsiblePartyType { get; private set; }
        public Int32? ResponsiblePartyId { get; private set; }

        #endregion

        #region IFactoryMethod<BcMilestone> Members

        /// <summary>
        /// Builds a fresh object rather than filling this one, so the throwaway instance made by
        /// BcEntityFactory stays empty. Id uses .Value, so a missing or non-numeric id child throws
        /// InvalidOperationException. For example, &lt;id&gt;15&lt;/id&gt; gives 15, while
        /// &lt;id&gt;abc&lt;/id&gt; makes ToInt32 return null and the call fails.
        /// </summary>
        public BcMilestone Create(XElement e) {
            return new BcMilestone {
                    Id = e.ToInt32("id").Value,
                    CreatorId = e.ToInt32("creator-id"),
                    ProjectId = e.ToInt32("project-id"),
                    Title = e.ToString("title"),
                    CommentsCount = e.ToInt32("comments-count"),
                    CreatedOn = e.ToDateTime("created-on"),
                    Completed = e.ToBoolean("completed"),
                    Deadline = e.ToDateTime("deadline"),
                    CompletedOn = e.ToDateTime("completed-on"),
                    CompleterId = e.ToInt32("completer-id"),
                    ResponsiblePartyId = e.ToInt32("responsible-party-id"),
                    ResponsiblePartyType = e.ToString("responsible-party-type")
            };
        }//Create()

        #endregion
    }//BcMilestone
}//nmspc
