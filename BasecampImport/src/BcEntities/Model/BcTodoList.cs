namespace BasecampImport.BcEntities.Model {
    using BasecampImport.Extensions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    class BcTodoList : IBcEntity, IFactoryMethod<BcTodoList> {
        #region IBcEntity Members

        public Int32 Id { get; private set; }
        public Int32? ProjectId { get; private set; }
        public Int32? MilestoneId { get; private set; }
        public Int32? Position { get; private set; }
        public String Name { get; private set; }
        public String Description { get; private set; }

        #endregion

        #region IFactoryMethod<BcTodoList> Members

        /// <summary>
        /// Id must parse as an integer or .Value throws. MilestoneId is null when the milestone-id
        /// child is absent or empty.
        /// </summary>
        public BcTodoList Create(XElement e) {
            return new BcTodoList {
                    Id = e.ToInt32("id").Value,
                    ProjectId = e.ToInt32("project-id"),
                    MilestoneId = e.ToInt32("milestone-id"),
                    Position = e.ToInt32("position"),
                    Name = e.ToString("name"),
                    Description = e.ToString("description")
            };
        }//Create()

        #endregion

        IList<BcTodoListItem> _todoItems;

        public IList<BcTodoListItem> GetTodoItems(BcConnection bcConnection) {
            if (_todoItems == null) {
                _todoItems = bcConnection
                    .SendRequest("todo_lists/" + Id + "/todo_items.xml")
                    .ReadTodoListsItems()
                    .ToList();
            }

            return _todoItems;
        }//GetTodoItems()
    }//BcTodoList
}//nmspc
