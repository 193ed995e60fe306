/*
 * Builds labelled, coloured grouping nodes over a given child collection, with the projects model
 * as Data, through static factories for skill groups, unassigned employees and two Nobody groups.
 * The group's kind is read back from its persisted ID: a prefix for skills, or the resource key
 * name for the fixed groups. Only skill groups with a non-empty skill name can be renamed in
 * place, and a rename is passed to skill management unless the new name already exists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;


namespace ZentaNia.Display
{
    public sealed class NavigationGroupItem : NavigationItem
    {
        /// <summary>
        /// Skill group IDs are this prefix plus the skill name; an empty name makes the no-skill
        /// group.
        /// </summary>
        private const string skillPrefix = "skill:";

        private NavigationGroupItem(ProjectsDataModel model, string GroupTitle, 
                                    string GroupID, IReadOnlyCollection<NavigationItem> GroupItems, Color clr,
                                    WeakFunction<DiagramBuilderMethod> db)
            : base(GroupID, db)
        {
            base.Data = model;
            base.Name = GroupTitle;
            Color = clr;
            Children = GroupItems;
        }
        public override object Accept( INavigationNodeVisitor visitor )
        {
            return visitor.Visit( this );
        }

        /// <summary>
        /// For the ID "skill:Welding", SkillName is "Welding"; for "skill:" it is empty, which is
        /// the case IsNoSkillGroup reports.
        /// </summary>
        public string SkillName        { get { return IsSkillGroup ? PersistID.Substring( skillPrefix.Length ) : string.Empty; } }
        public bool   IsNoSkillGroup   { get { return IsSkillGroup && string.IsNullOrEmpty( SkillName ); } }
        public bool   IsSkillGroup     { get { return PersistID.StartsWith(skillPrefix); } }
        /// <summary>
        /// Fixed groups are recognised by the enum member name that the factories below use as
        /// their ID.
        /// </summary>
        public bool   IsUnassignedEmployees { get { return PersistID == StringResource.UnassignedEmployees.ToString(); } }
        public bool   IsNobody {get { return PersistID == StringResource.Nobody.ToString(); } }

        internal static NavigationItem SkillGroup( ProjectsDataModel model, string skillName, IReadOnlyCollection<NavigationItem> ch, Counters colorCounter, WeakFunction<DiagramBuilderMethod> db)
        {
            // An empty skill name gets a resource title but keeps the bare prefix as its ID; the
            // colour comes from LayerColors at the counter's worker colour index.
            string nm = skillName.Length > 0 ? skillName : RStrings.GetString(StringResource.IndividualSkills);
            return ItemsGroup(model, nm, skillPrefix+skillName, ch, Counters.LayerColors[colorCounter.GetWorkerColorIndex()], db);
        }
        internal static NavigationItem UnassignedEmployees(ProjectsDataModel model, IReadOnlyCollection<NavigationItem> ch, WeakFunction<DiagramBuilderMethod> db)
        {
            // The unassigned group has the workers' diagram builder and a fixed white colour.
            return ItemsGroup(model, RStrings.GetString(StringResource.UnassignedEmployees), StringResource.UnassignedEmployees.ToString(), ch, Colors.White, db);
        }
        internal static NavigationItem NobodyProjects(ProjectsDataModel model, IReadOnlyCollection<NavigationItem> iReadOnlyCollection, WeakFunction<DiagramBuilderMethod> diagramBuilder)
        {
            return ItemsGroup(model, RStrings.GetString(StringResource.Nobody), StringResource.Nobody.ToString(), iReadOnlyCollection, Color.FromRgb(0xFF, 0xF6, 0xBF), diagramBuilder);
        }
        internal static NavigationItem NobodyInProject(ProjectsDataModel model, WeakFunction<DiagramBuilderMethod> diagramBuilder)
        {
            // Same ID, title and colour as NobodyProjects, but with no children and with order
            // index 2.
            var gitem = ItemsGroup(model, RStrings.GetString(StringResource.Nobody), StringResource.Nobody.ToString(), null, Color.FromRgb(0xFF, 0xF6, 0xBF), diagramBuilder);
            gitem.OrderIndex = 2;
            return gitem;
        }

        private static NavigationItem ItemsGroup(ProjectsDataModel model, string name, string id, IReadOnlyCollection<NavigationItem> ch, Color clr, WeakFunction<DiagramBuilderMethod> db)
        {
            return new NavigationGroupItem(model, name, id, ch, clr, db);
        }

        protected override bool OnBeginEditInPlace()
        {
            // Renaming is allowed only for a skill group that has a skill name, and then only if
            // the base class agrees.
            return IsSkillGroup && ! IsNoSkillGroup && base.OnBeginEditInPlace();
        }

        protected override bool OnCompleteEditInPlace()
        {
            if (IsSkillGroup && ! IsNoSkillGroup && base.OnCompleteEditInPlace())
            {
                // Unchanged text ends the edit as accepted without touching the model.
                if (SkillName == EditingText)
                    return true;

                ProjectsDataModel pdm = this.Data as ProjectsDataModel;
                Contract.IsNotNull(pdm);

                // A name already among the model's skills is refused with a message box, and the
                // edit returns false.
                if (pdm.Classifiers.Skills.Contains(this.EditingText))
                {
                    string message = RStrings.GetString(StringResource.SkillExists);
                    string title = RStrings.GetString(StringResource.AttentionCap);
                    MessageBox.Show(string.Format(message, this.EditingText), title, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
                else
                 SkillsManagement.RenameSkill(pdm, SkillName, EditingText);

                return true;
            }

            return false;
        }
    }
}
