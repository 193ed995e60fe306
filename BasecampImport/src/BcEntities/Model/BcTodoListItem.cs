namespace BasecampImport.BcEntities.Model {
    using BasecampImport.Extensions;
    using System;
    using System.Xml.Linq;

    class BcTodoListItem : IBcEntity, IFactoryMethod<BcTodoListItem>  {
        #region IBcEntity Members

        public Int32 Id { get; private set; }
        public Int32? TodoListId { get; private set; }
        public Int32? Position { get; private set; }
        public Int32? CreatorId { get; private set; }
        public String Content { get; private set; }
        public DateTime? CreatedOn { get; private set; }
        public DateTime? CompletedOn { get; private set; }
        public DateTime? DueAt { get; private set; }
        public Int32? CompleterId { get; private set; }
        /// <summary>
        /// Null when the completed child is absent or its text is not true or false in any letter
        /// case; GetOneWorkitem treats null as not completed.
        /// </summary>
        public Boolean? Completed { get; private set; }
        public Int32? CommentsCount { get; private set; }
        public String ResponsiblePartyType { get; private set; }
        public Int32? ResponsiblePartyId { get; private set; }

        #endregion

        #region IFactoryMethod<BcTodoListItem> Members

        /// <summary>
        /// Like the other entity Create methods, it returns a new object and leaves the instance it
        /// runs on untouched. A missing or non-integer id makes .Value throw
        /// InvalidOperationException.
        /// </summary>
        public BcTodoListItem Create(XElement e) {
            var res = new BcTodoListItem {
                    Id = e.ToInt32("id").Value,
                    CreatorId = e.ToInt32("creator-id"),
                    TodoListId = e.ToInt32("todo-list-id"),
                    Position = e.ToInt32("position"),
                    CommentsCount = e.ToInt32("comments-count"),
                    CreatedOn = e.ToDateTime("created-on"),
                    Completed = e.ToBoolean("completed"),
                    Content = e.ToString("content"),
                    DueAt = e.ToDateTime("due-at"),
                    CompletedOn = e.ToDateTime("completed-on"),
                    CompleterId = e.ToInt32("completer-id"),
                    ResponsiblePartyType = e.ToString("responsible-party-type"),
                    ResponsiblePartyId = e.ToInt32("responsible-party-id")
            };
            
            return res;
        }//Create()

        #endregion
    }//BcTodo
}//nmspc
