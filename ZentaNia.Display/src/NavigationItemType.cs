/*
 * Produces the localized type word (such as the word for a project or an employee) in a requested
 * grammatical case and number for navigation items and model objects, and reads display names from
 * model objects. Each converter and the current case and number live in static fields, so all
 * instances share one configuration. Callers assign all five converter properties first, then call
 * GetString, which stores the case and number and dispatches either by visiting the navigation
 * item or by testing the model object's runtime type.
 */
namespace ZentaNia.Display
{
    using System;

    using ZentaNia.Core;
    using ZentaNia.Model;

    /// <summary>
    /// Each visitor method returns a string as an object, and GetString casts it back.
    /// </summary>
    public class NavigationItemType : INavigationNodeVisitor
    {
        // properties
        public FormatWordConverter ProjectCaseConverter
        {
            get
            {
                return _projectCaseConverter;
            }
            set
            {
                _projectCaseConverter = value;
            }
        }

        public FormatWordConverter EmployeeCaseConverter
        {
            get
            {
                return _employeeCaseConverter;
            }
            set
            {
                _employeeCaseConverter = value;
            }
        }

        public FormatWordConverter MilestoneCaseConverter
        {
            get
            {
                return _milestoneCaseConverter;
            }
            set
            {
                _milestoneCaseConverter = value;
            }
        }

        public FormatWordConverter WorkPartCaseConverter
        {
            get
            {
                return _workPartCaseConverter;
            }
            set
            {
                _workPartCaseConverter = value;
            }
        }

        public FormatWordConverter SkillCaseConverter
        {
            get
            {
                return _skillCaseConverter;
            }
            set
            {
                _skillCaseConverter = value;
            }
        }

        // methods
        public string GetString(NavigationItem item, WordCase wordCase, WordNumber wordNumber)
        {
            // All five converters, including the skill one, must be set before this call, or the
            // contract check fails.
            Contract.IsNotNull(item);
            Contract.IsNotNull(_projectCaseConverter);
            Contract.IsNotNull(_employeeCaseConverter);
            Contract.IsNotNull(_milestoneCaseConverter);
            Contract.IsNotNull(_workPartCaseConverter);
            Contract.IsNotNull(_skillCaseConverter);

            // The Visit methods have no case or number parameters, so these static fields carry
            // the request to them and keep it until the next GetString call.
            _wordCase = wordCase;
            _wordNumber = wordNumber;
            // The static shared instance does the visiting, not this one; it reads the same static
            // converters either way.
            return (string)item.Accept(_me);
        }

        public string GetString(object modelItem, WordCase wordCase, WordNumber wordNumber)
        {
            Contract.IsNotNull(modelItem);
            Contract.IsNotNull(_projectCaseConverter);
            Contract.IsNotNull(_employeeCaseConverter);
            Contract.IsNotNull(_milestoneCaseConverter);
            Contract.IsNotNull(_workPartCaseConverter);
            Contract.IsNotNull(_skillCaseConverter);

            _wordCase = wordCase;
            _wordNumber = wordNumber;

            // Only these four model types produce a word; any other object falls to the final
            // branch and yields an empty string.
            if (modelItem is Project)
            {
                // External projects get no type word, so a project whose Type is External returns
                // an empty string whatever case and number are requested.
                if ((modelItem as Project).Type == PPMObjects.WorkMode.External)
                {
                    return string.Empty;
                }
                return _projectCaseConverter.GetString(_wordCase, _wordNumber);
            }
            else if (modelItem is Worker)
            {
                return _employeeCaseConverter.GetString(_wordCase, _wordNumber);
            }
            else if (modelItem is Milestone)
            {
                return _milestoneCaseConverter.GetString(_wordCase, _wordNumber);
            }
            else if (modelItem is WorkPart)
            {
                return _workPartCaseConverter.GetString(_wordCase, _wordNumber);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Needs no converters; it only reads names from the model object.
        /// </summary>
        public string GetName(object modelItem)
        {
            Contract.IsNotNull(modelItem);

            if (modelItem is Project)
            {
                Project project = modelItem as Project;
                // A null or empty Name falls back to DefaultName, so a project whose Name is ""
                // shows its DefaultName.
                if (!string.IsNullOrEmpty(project.Name))
                {
                    return project.Name;
                }
                return project.DefaultName;
            }
            else if (modelItem is Worker)
            {
                Worker employee = modelItem as Worker;
                if (!string.IsNullOrEmpty(employee.Name))
                {
                    return employee.Name;
                }
                return employee.DefaultName;
            }
            else if (modelItem is Milestone)
            {
                Milestone milestone = modelItem as Milestone;
                if (!string.IsNullOrEmpty(milestone.Name))
                {
                    return milestone.Name;
                }
                return milestone.DefaultName;
            }
            else if (modelItem is WorkPart)
            {
                WorkPart workPart = modelItem as WorkPart;
                if (!string.IsNullOrEmpty(workPart.Name))
                {
                    return workPart.Name;
                }
                return workPart.DefaultName;
            }
            else
            {
                return string.Empty;
            }
        }

        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            // Uses the case and number stored by the most recent GetString call.
            return _employeeCaseConverter.GetString(_wordCase, _wordNumber);
        }

        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            // Mirrors the External rule in the model-object overload so both paths give the same
            // result for the same project.
            if (projectNavigationItem.Project.Type == PPMObjects.WorkMode.External)
            {
                return string.Empty;
            }
            return _projectCaseConverter.GetString(_wordCase, _wordNumber);
        }

        public object Visit(GroupingType groupingType)
        {
            // A GroupingType has no type word, so visiting one throws NotSupportedException rather
            // than returning an empty string.
            throw new NotSupportedException();
        }

        public object Visit(NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
        {
            // Group and separator items have no type word, so they return an empty string.
            return string.Empty;
        }

        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            return string.Empty;
        }

        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return _workPartCaseConverter.GetString(_wordCase, _wordNumber);
        }

        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return _milestoneCaseConverter.GetString(_wordCase, _wordNumber);
        }

        // fields
        static NavigationItemType _me = new NavigationItemType();
        /// <summary>
        /// Until the first GetString call, visits use nominative singular.
        /// </summary>
        static WordCase _wordCase = WordCase.Nominative;
        static WordNumber _wordNumber = WordNumber.Single;

        // fields
        static FormatWordConverter _projectCaseConverter = null;
        /// <summary>
        /// These stay null until assigned through the properties, and the contract checks in
        /// GetString reject a null value.
        /// </summary>
        static FormatWordConverter _employeeCaseConverter = null;
        static FormatWordConverter _milestoneCaseConverter = null;
        static FormatWordConverter _workPartCaseConverter = null;
        static FormatWordConverter _skillCaseConverter = null;
    }
}
