namespace BasecampImport.BcEntities.Model {
    using BasecampImport.Extensions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    class BcProject : IBcEntity, IFactoryMethod<BcProject> {
        #region IBcEntity Members

        public int Id { get; protected internal set; }
        public DateTime? CreatedOn { get; protected internal set; }
        public DateTime? LastChangedOn { get; protected internal set; }
        public String Name { get; protected internal set; }
        public String Status { get; protected internal set; }
        public int? CompanyId { get; protected internal set; }
        public String CompanyName { get; protected internal set; }
        public String Announcement { get; protected internal set; }
        public String StartPage { get; protected internal set; }
        public Boolean? ShowWriteboards { get; private set; }
        public Boolean? ShowAnnouncement { get; private set; }

        #endregion

        #region IFactoryMethod<BcProject> Members

        /// <summary>
        /// Company id and name come from the nested company element. When that element is absent,
        /// e.Element("company") yields null and the extension calls throw on it, so a project
        /// without a company child cannot be built. A missing or non-integer id makes .Value throw.
        /// </summary>
        public BcProject Create(XElement e) {
            return new BcProject {
                    Id = e.ToInt32("id").Value,
                    Name = e.ToString("name"),
                    CreatedOn = e.ToDateTime("created-on"),
                    LastChangedOn = e.ToDateTime("last-changed-on"),
                    Status = e.ToString("status"),
                    CompanyId = e.Element("company").ToInt32("id"),
                    CompanyName = e.Element("company").ToString("name"),
                    Announcement = e.ToString("announcement"),
                    StartPage = e.ToString("start-page"),
                    ShowWriteboards = e.ToBoolean("show-writeboards"),
                    ShowAnnouncement = e.ToBoolean("show-announcement")
            };
        } //CreateProject()

        #endregion

        /// <summary>
        /// Null means not fetched yet. Once filled, a list is kept for the object's lifetime, and a
        /// later call with a different connection still returns it.
        /// </summary>
        IList<BcTodoList> _todoLists;
        IList<BcCompany> _companies;
        IList<BcPerson> _people;
        IList<BcMilestone> _milestones;

        public IList<BcTodoList> GetTodoLists(BcConnection bcConnection) {
            if (_todoLists == null) {
                _todoLists =
                    bcConnection.SendRequest("projects/" + Id + "/todo_lists.xml").ReadTodoLists().ToList();
            }
            return _todoLists;
        }//GetTodos

        public IList<BcCompany> GetCompanies(BcConnection bcConnection) {
            if (_companies == null) {
                _companies =
                    bcConnection.SendRequest("projects/" + Id + "/companies.xml").ReadCompanies().ToList();

            }
            return _companies;
        }//GetCompanies()

        public IList<BcPerson> GetPeople(BcConnection bcConnection) {
            if (_people == null) {
                _people =
                    bcConnection.SendRequest("projects/" + Id + "/people.xml").ReadPeople().ToList();

            }
            return _people;
        }//GetPeople()

        public IList<BcMilestone> GetMilestones(BcConnection bcConnection) {
            if (_milestones == null) {
                _milestones =
                    bcConnection.SendRequest("projects/" + Id + "/milestones/list.xml").ReadMilestones().ToList();
            }

            return _milestones;
        }//GetMilestones()
    }//BcProject
}//nmspc
