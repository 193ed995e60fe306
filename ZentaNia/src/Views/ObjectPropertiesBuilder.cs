/*
 * Builds the rows of a read-only property list for a selected navigation entry. GetProperties
 * passes a private instance to the item's Accept, and the matching Visit overload returns an
 * ObjectPropertySet holding the entity and the loader that adds its rows (project, work part,
 * milestone or employee). Group, grouping and separator entries throw NotSupportedException
 * instead. Loaders append rows in a fixed order, add optional rows only when their data is
 * present, and link related objects through session URIs. The ModelView given at creation is the
 * only instance state and limits which employees a work part lists.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using ZentaNia.Bind;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Diagrams;
using ZentaNia.Display;
using ZentaNia.Format;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    class ObjectPropertiesBuilder : INavigationNodeVisitor
    {
        private readonly ModelView _mv;

        public static ObservableCollection<ObjectProperty> GetProperties(NavigationItem ni, ModelView mv)
        {
            // The result is cast with as, so a visitor result that is not an
            // ObservableCollection<ObjectProperty> comes back as null; entries whose Visit throws
            // make this call throw too.
            return ni.Accept(new ObjectPropertiesBuilder(mv)) as ObservableCollection<ObjectProperty>;
        }

        // lets not make it public
        private ObjectPropertiesBuilder(ModelView mv)
        {
            // Checked here because LoadWorkpartProperties reads ModelView.Employees for every work
            // part.
            Contract.IsNotNull(mv);
            _mv = mv;
        }

        protected ModelView ModelView
        {
            get { return _mv; }
        }

        /// <summary>
        /// Tries three sources in turn: the plan start of an existing project that has one, then
        /// the earliest Range.First among the project's target employment entries, then an empty
        /// string, which the caller treats as having no start row. For example, targets starting on
        /// two dates give the earlier date.
        /// </summary>
        private static string GetProjectStartDateString(Project source)
        {
            // for existing project take plan start date
            if (source.IsExisting && source.planStart.HasValue)
            {
                return source.planStart.Value.ToShortDateString();
            }

            // A null result and an empty Target list both fall through to the empty string.
            var data = source.Model.EmploymentsData.GetProjectData(source);
            if (data != null && data.Target.Any())
            {
                return data.Target.Min(x => x.Range.First).ToShortDateString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets an icon for the path from FileIconExtractConverter and repackages it as a
        /// BitmapImage for the attachment row.
        /// </summary>
        private static BitmapImage GetFileIcon(string path)
        {
            var c = new FileIconExtractConverter();
            var bs = c.Convert(path, typeof(string), null, null) as BitmapSource;
            var bi = BitmapSourceToBitmapImage(bs);
            return bi;
        }

        private static BitmapImage BitmapSourceToBitmapImage(BitmapSource source)
        {
            // Encodes the source as PNG into ms, then gives the BitmapImage a new stream over a
            // copy of those bytes, so closing ms afterwards does not touch the stream the image
            // reads from.
            var enc = new PngBitmapEncoder();
            var ms = new MemoryStream();
            var bi = new BitmapImage();

            enc.Frames.Add(BitmapFrame.Create(source));
            enc.Save(ms);

            bi.BeginInit();

            bi.StreamSource = new MemoryStream(ms.ToArray());
            bi.EndInit();
            ms.Close();
            return bi;
        }

        /// <summary>
        /// Rows are added in display order: goals as a single text row, leader link, status,
        /// priority, start date, user tags, attachments, then import source.
        /// </summary>
        private void LoadProjectProperties(ObservableCollection<ObjectProperty> coll, Project source)
        {
            if (!string.IsNullOrEmpty(source.Goals))
            {
                coll.Add(new ObjectProperty(source.Goals));
            }
            if (source.ProjectLeader != null)
            {
                coll.Add(new ObjectProperty(StringTable.ProjectLeader,
                                            source.ProjectLeader.Name,
                                            Navigation.CreateSessionURI(source.ProjectLeader).ToString()));
            }
            coll.Add(new ObjectProperty(StringTable.Status, GetStatusString(source.IsActive())));
            coll.Add(new ObjectProperty(StringTable.Priority, source.Priority));
            var startDate = GetProjectStartDateString(source);
            if (!string.IsNullOrEmpty(startDate))
            {
                coll.Add(new ObjectProperty(StringTable.ProjectStarts, startDate));
            }
            coll.AddRange(source.UserTags.Select(x => new ObjectProperty(x.Key, x.Value)));
            // All attachments share one row, one value each with name, path and icon; GetFileIcon
            // is called per attachment when that sequence is read.
            if (source.Attachments.Any())
            {
                coll.Add(new ObjectProperty(StringTable.FilesAttached,
                                            source.Attachments.Select(a =>
                                                                      new ObjectPropertyValue(a.Name,
                                                                                              a.Path,
                                                                                              GetFileIcon(a.Path)))));
            }
            // The import URI serves as both the shown text and the link target, and appears only
            // while import is enabled.
            if (source.ImportSettings.IsEnabled && !string.IsNullOrEmpty(source.ImportSettings.Uri))
            {
                coll.Add(new ObjectProperty(StringTable.ProjectSourceFieldName, source.ImportSettings.Uri, source.ImportSettings.Uri));
            }
        }

        /// <summary>
        /// Adds the owning project link, a milestone link only when the project is in Project work
        /// mode, then skill, length and assigned employees.
        /// </summary>
        private void LoadWorkpartProperties(ObservableCollection<ObjectProperty> coll, WorkPart source)
        {
            if (source.Project != null)
            {
                coll.Add(new ObjectProperty(StringTable.Project,
                                            source.Project.Name,
                                            Navigation.CreateSessionURI(source.Project).ToString()));
            }
            if (source.Milestone != null && source.Project.Type==PPMObjects.WorkMode.Project)
            {
                coll.Add(new ObjectProperty(StringTable.Milestone,
                                            source.Milestone.DisplayName,
                                            Navigation.CreateSessionURI(source.Milestone).ToString()));
            }

            if (!string.IsNullOrEmpty(source.Skill))
            {
                coll.Add(new ObjectProperty(StringTable.Skill, source.Skill));
            }
            // Zero-length ranges add no length row.
            if (source.Range.Length > 0)
            {
                coll.Add(new ObjectProperty(StringTable.DaysLength, source.Range.ToLengthWithNearString()));
            }

            // Takes employees from the work's employments, skipping employments without one, and
            // keeps only those also in ModelView.Employees. It then removes repeats and sorts by
            // name, so an employee booked twice appears once. ToArray fixes the list before Any
            // and Select read it.
            var workers =
                source.Employments.Where(x => x.Employee != null).Select(x => x.Employee).Intersect(ModelView.Employees)
                    .Distinct().OrderBy(x => x.Name).ToArray();
            if (workers.Any())
            {
                coll.Add(new ObjectProperty(StringTable.Employees,
                                            workers.Select(
                                                x =>
                                                new ObjectPropertyValue(x.Name,
                                                                        Navigation.CreateSessionURI(x).ToString()))));
            }
        }

        /// <summary>
        /// Computes the milestone's state without a visual tree: a one-time MultiBinding feeds the
        /// converter the milestone itself, its DueDate and FactDate, the model's ReportDate and the
        /// project's Works. It passes "GetState" as the parameter and targets
        /// MilestoneFlag.StateProperty.
        /// </summary>
        private void LoadMilestoneProperties(ObservableCollection<ObjectProperty> coll, Milestone source)
        {
            var flag = new MilestoneFlag();
            var multiBinding = new System.Windows.Data.MultiBinding
                                   {
                                       Converter = new MilestoneFlagConverter(),
                                       ConverterParameter = "GetState",
                                       Mode = System.Windows.Data.BindingMode.OneTime
                                   };
            multiBinding.Bindings.Add(new System.Windows.Data.Binding { Source = source });
            multiBinding.Bindings.Add(new System.Windows.Data.Binding("DueDate") { Source = source });
            multiBinding.Bindings.Add(new System.Windows.Data.Binding("FactDate") { Source = source });
            multiBinding.Bindings.Add(
                new System.Windows.Data.Binding("ReportDate") { Source = source.Model.EmploymentsData });
            multiBinding.Bindings.Add(
                new System.Windows.Data.Binding("Works") { Source = source.Project });
            flag.SetBinding(MilestoneFlag.StateProperty, multiBinding);

            // This row is built after SetBinding, so flag.Icon and flag.ToolTipText are read once
            // the state binding is in place.
            coll.Add(new ObjectProperty(StringTable.MilestoneDateHeader, new ObjectPropertyValue((object)source.FinishDate.ToShortDateString(), flag.Icon, flag.ToolTipText)));
            coll.Add(new ObjectProperty(StringTable.MilestoneNameHeader, source.Name));
            if (source.Project != null)
            {
                coll.Add(new ObjectProperty(StringTable.Project,
                                            source.Project.Name,
                                            Navigation.CreateSessionURI(source.Project).ToString()));
            }
            // Each work becomes "Name [length, percent%]". The percent is CompletedWork as a
            // percentage of TotalAmount under the model's calculation mode, rounded by
            // Numbers.Round1. For example, name "Design", length text L and percent 40 give
            // "Design [L, 40%]". Each value links to its work.
            if (source.Works.Any())
            {
                coll.Add(new ObjectProperty(StringTable.MilestoneWorksHeader,
                                            source.Works.Select(
                                                x =>
                                                    {
                                                        var l = x.Range.ToLengthWithNearString();
                                                        var p =
                                                            Numbers.Round1(
                                                                x.CompletedWork.PercentOf(x.TotalAmount, source.Model.Options.CalculationMode));
                                                        var s = string.Format("{0} [{1}, {2}%]", x.Name, l, p);
                                                        return new ObjectPropertyValue(s, Navigation.CreateSessionURI(x).ToString());
                                                    })));
            }
        }

        private void LoadEmployeeProperties(ObservableCollection<ObjectProperty> coll, Worker source)
        {
            // Efficiency is shown against the maximum; efficiency 3 gives "3/" followed by
            // Worker.MAX_EFFICIENCY_VALUE.
            coll.Add(new ObjectProperty(StringTable.Efficiency, string.Format("{0}/{1}", source.Efficiency, Worker.MAX_EFFICIENCY_VALUE)));
            coll.Add(new ObjectProperty(StringTable.Status, GetStatusString(source.IsActive())));

            // Contacts with an empty value are skipped; those with a URI become links, the rest
            // plain text, each titled by its contact type.
            foreach (var contact in ContactsConverter.CreateContactsBindings(source.Contacts))
            {
                if (!string.IsNullOrEmpty(contact.Value))
                {
                    if (string.IsNullOrEmpty(contact.Uri))
                    {
                        coll.Add(new ObjectProperty(contact.ContactType.Title, contact.Value));
                    }
                    else
                    {
                        coll.Add(new ObjectProperty(contact.ContactType.Title, contact.Value, contact.Uri));
                    }
                }
            }

            // Only the last cost entry is shown. The localized format marks the value with "%%",
            // which becomes {0} for string.Format; cost.Range is passed as {1} and shows only if
            // the format has that placeholder. For example, "Rate: %%" with value 50 gives "Rate:
            // 50".
            if (source.CostEntries.Count > 0)
            {
                var cost = source.CostEntries.Last();
                var value = string.Format(StringTable.EmployeeCostValueFormat.Replace("%%", "{0}"), cost.Value, cost.Range);
                coll.Add(new ObjectProperty(StringTable.Cost, value));
            }
            // User tags come last, one row per key and value.
            coll.AddRange(source.UserTags.Select(x => new ObjectProperty(x.Key, x.Value)));
        }

        /// <summary>
        /// Projects and workers both use the worker status strings.
        /// </summary>
        private string GetStatusString(bool isActive)
        {
            return isActive ? StringTable.WorkerStatus_Active : StringTable.WorkerStatus_Inactive;
        }
        #region Implementation of INavigationNodeVisitor

        /// <summary>
        /// The loader is handed over as a delegate bound to this builder, so it can reach ModelView
        /// when it fills the set.
        /// </summary>
        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            return new ObjectPropertySet<Worker>(employeeNavigationItem.Employee, LoadEmployeeProperties);
        }

        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            return new ObjectPropertySet<Project>(projectNavigationItem.Project, LoadProjectProperties);
        }

        /// <summary>
        /// Grouping, group and separator entries have no property set, so GetProperties throws for
        /// them.
        /// </summary>
        public object Visit(GroupingType groupingType)
        {
            throw new System.NotSupportedException();
        }

        public object Visit(NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
        {
            throw new System.NotSupportedException();
        }

        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            throw new System.NotSupportedException();
        }

        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return new ObjectPropertySet<WorkPart>(workPartNavigationItem.Work, LoadWorkpartProperties);
        }

        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return new ObjectPropertySet<Milestone>(milestoneNavigationItem.MileStone, LoadMilestoneProperties);
        }

        #endregion
    }
}
