using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BasecampImport.BcEntities.Model;
using ExternalProjectImporter;
using ZentaNia.Core;
using System.IO;

namespace BasecampImport
{
    public class BcImporter : IExternalProjectImporter, IDisposable
    {
        /// <summary>
        /// Url and user must be non-empty; password is passed on unchecked.
        /// </summary>
        public BcImporter(string url, string user, string password)
        {
            Contract.IsNotEmpty(url);
            Contract.IsNotEmpty(user);
            _bcConnection = new BcConnection(PrepareURL(url), user, password);
        }

        private Uri PrepareURL(string url)
        {
            var uriBuilder = new UriBuilder();
            var uri = new Uri(url);
            uriBuilder.Scheme = string.IsNullOrEmpty(uri.Scheme) ? Uri.UriSchemeHttps : uri.Scheme;
            uriBuilder.Host = uri.Host;
            return uriBuilder.Uri;
        }
        private readonly BcConnection _bcConnection;

        /// <summary>
        /// Each ProjectUri joins ClientUrl with projects/{Id}-{lower-cased Name}/{StartPage}
        /// through Path.Combine. For example, Id 42, Name "Web Site" and StartPage "log" give
        /// projects/42-web site/log after ClientUrl. A null Name makes ToLower throw.
        /// </summary>
        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                return AllProjects
                    .Select(
                        x => new ExternalProject
                                 {ProjectId = x.Id.ToString(), ProjectTitle = x.Name,
                                     ProjectUri = Path.Combine(_bcConnection.ClientUrl.ToString(),"projects" + Path.AltDirectorySeparatorChar + x.Id.ToString() + "-" + x.Name.ToLower() + Path.AltDirectorySeparatorChar + x.StartPage)});
            }
        }

        /// <summary>
        /// Holds the filtered sequence after the first read of projects.xml. It is a deferred
        /// Where, so each enumeration re-runs the status filter over what ReadProjects returned.
        /// </summary>
        private IEnumerable<BcProject> _allProjects;
        private IEnumerable<BcProject> AllProjects
        {
            get
            {
                if (_allProjects != null) return _allProjects;
                var allProjects = _bcConnection.SendRequest("projects.xml").ReadProjects();
                _allProjects = FilterProjects(allProjects);
                return _allProjects;
            }
        }

        private IEnumerable<BcProject> FilterProjects(IEnumerable<BcProject> prjs)
        {
            // Keeps projects whose status is null, empty, or exactly "active"; the comparison is
            // case-sensitive, so "Active" is dropped.
            return prjs.Where(p => string.IsNullOrEmpty(p.Status) || p.Status == "active");
        }

        /// <summary>
        /// Matches on the decimal string of Id. No match throws IndexOutOfRangeException; more than
        /// one match makes Single throw InvalidOperationException.
        /// </summary>
        public projectType ImportProject(ExternalProject project)
        {
            var selectedBcProject = AllProjects
                .Where(x => x.Id.ToString()==project.ProjectId);
            if (selectedBcProject.Count() == 0)
                throw new IndexOutOfRangeException("Проект с идентификатором " + project.ProjectId + " не найден!");

            var bcProject = selectedBcProject.Single();
            var res = new ProjectTrack
                          {
                              dueDate = null,
                              startDate = bcProject.CreatedOn.HasValue ? XmlConverter.Date2String(bcProject.CreatedOn.Value) : null,
                              ReportDate = bcProject.LastChangedOn.HasValue ? bcProject.LastChangedOn.Value : DateTime.Now,
                              name = bcProject.Name,
                              URL = bcProject.StartPage,
                              milestones = ImportMilestones(bcProject).ToArray(),
                              performers = ImportProjectPerformers(bcProject).ToArray(),
                              workitems = ImportWorkitems(bcProject).ToArray()
                          };
            return res;
        }

        /// <summary>
        /// Issues one request for the lists and then one per list for its items. All items are
        /// flattened into one sequence, each paired with its own list.
        /// </summary>
        private IEnumerable<TrackItemType> ImportWorkitems(BcProject project)
        {
            var workitems = project.GetTodoLists(_bcConnection)
                .SelectMany(x => x.GetTodoItems(_bcConnection).Select(
                    y => GetOneWorkitem(x, y)));
            return workitems;
        }

        /// <summary>
        /// The Specified flags mark start and finish as present, so each is set only together with
        /// a value. The milestone comes from the owning list, not from the item.
        /// </summary>
        private static TrackItemType GetOneWorkitem(BcTodoList bcTodoList, BcTodoListItem todoItem)
        {
            var r = new TrackItemType
                        {
                            ID = todoItem.Id.ToString(),
                            name = todoItem.Content
                                };
            if (todoItem.CreatedOn != null)
            {
                r.start = todoItem.CreatedOn.Value;
                r.startSpecified = true;
            }

            // A null Completed counts as open. Closed items finish at CompletedOn and open ones at
            // DueAt, so finish holds a different date depending on state.
            if (todoItem.Completed ?? false)
            {
                r.state = WorkItemTypeState.Closed;
                if(todoItem.CompletedOn != null)
                {
                    r.finish = todoItem.CompletedOn.Value;
                    r.finishSpecified = true;
                }
                
            } else
            {
                r.state = WorkItemTypeState.Opened;
                if (todoItem.DueAt != null)
                {
                    r.finish = todoItem.DueAt.Value;
                    r.finishSpecified = true;
                }
            }

            if (todoItem.ResponsiblePartyId != null)
            {
                r.performer = new[] {
                    new WorkItemTypePerformer
                    {
                        ID = todoItem.ResponsiblePartyId.Value.ToString()
                    }
                };
            }

            if (bcTodoList.MilestoneId != null)
            {
                r.milestone = bcTodoList.MilestoneId.Value.ToString();
            }
            

            return r;
        }

        private IEnumerable<performerType> ImportProjectPerformers(BcProject project)
        {
            var performers = project.GetPeople(_bcConnection).Select(x => GetOneProjectPerformer(x));
            return performers;
        }

        /// <summary>
        /// DisplayName joins first and last name with one space. "Ann" and "Lee" give "Ann Lee",
        /// only "Lee" gives " Lee" with a leading space, and neither gives an empty string.
        /// </summary>
        private static performerType GetOneProjectPerformer(BcPerson person)
        {
            var r = new performerType()
            {
                ID = person.Id.ToString(),
                DisplayName = string.Empty
            };

            if (person.FirstName != null)
            {
                r.DisplayName += person.FirstName;
            }

            if (person.LastName != null)
            {
                r.DisplayName += " " + person.LastName;
            }

            // Attributes are added only for non-empty values, in the fixed order below. The array
            // can be empty, but it never holds a blank email, first name or phone number.
            var attrList = new List<performerTypeAttribute>();

            if (!string.IsNullOrEmpty(person.EmailAddress))
            {
                attrList.Add(new performerTypeAttribute {name = "Email", value = person.EmailAddress});
            }

            if (!string.IsNullOrEmpty(person.FirstName))
            {
                attrList.Add(new performerTypeAttribute { name = "FirstName", value = person.FirstName });
            }

            if (!string.IsNullOrEmpty(person.PhoneNumberMobile))
            {
                attrList.Add(new performerTypeAttribute { name = "Mobile", value = person.PhoneNumberMobile });
            }

            if (!string.IsNullOrEmpty(person.PhoneNumberHome))
            {
                attrList.Add(new performerTypeAttribute { name = "HomePhone", value = person.PhoneNumberHome });
            }

            if (!string.IsNullOrEmpty(person.PhoneNumberFax))
            {
                attrList.Add(new performerTypeAttribute { name = "Fax", value = person.PhoneNumberFax });
            }

            if (!string.IsNullOrEmpty(person.PhoneNumberOffice))
            {
                attrList.Add(new performerTypeAttribute { name = "OfficePhone", value = person.PhoneNumberOffice });
            }

            if (!string.IsNullOrEmpty(person.PhoneNumberOfficeExt))
            {
                attrList.Add(new performerTypeAttribute { name = "OfficePhoneExt", value = person.PhoneNumberOfficeExt });
            }

            // ImService is compared ignoring case, so "icq" or "SKYPE" qualify. The stored value
            // is ImHandle, which is not checked and may be null or empty.
            if (!string.IsNullOrEmpty(person.ImService) && string.Compare(person.ImService,"ICQ",true)==0)
            {
                attrList.Add(new performerTypeAttribute { name = "ICQ", value = person.ImHandle });
            }

            if (!string.IsNullOrEmpty(person.ImService) && string.Compare(person.ImService,"Skype",true)==0)
            {
                attrList.Add(new performerTypeAttribute { name = "Skype", value = person.ImHandle });
            }

            if (!string.IsNullOrEmpty(person.UserName))
            {
                attrList.Add(new performerTypeAttribute { name = ContactTags.UserName.ToString(), value = person.UserName });
            }

            r.attribute = attrList.ToArray();
            return r;
        }

        IEnumerable<milestoneType> ImportMilestones(BcProject project)
        {
            var milestones = project.GetMilestones(_bcConnection).Select(x => GetOneMilestone(x));
            return milestones;
        }

        /// <summary>
        /// Missing dates leave the matching fields unset.
        /// </summary>
        private static milestoneType GetOneMilestone(BcMilestone bcMilestone)
        {
            var r = new milestoneType();

            if (bcMilestone.Deadline != null)
            {
                r.dueDate = XmlConverter.Date2String(bcMilestone.Deadline.Value);
            }
            // artifactID carries the milestone id as a decimal string. GetOneWorkitem writes the
            // same form into a work item's milestone field, so the two match.
            r.artifactID = bcMilestone.Id.ToString();
            r.name = bcMilestone.Title;
            if (bcMilestone.CreatedOn != null)
            {
                r.startDate = XmlConverter.Date2String(bcMilestone.CreatedOn.Value);
            }

            if (bcMilestone.CompletedOn != null)
            {
                r.factDate = XmlConverter.Date2String(bcMilestone.CompletedOn.Value);
            }

            return r;
        }

        public void Dispose()
        {
        }
    }
}
