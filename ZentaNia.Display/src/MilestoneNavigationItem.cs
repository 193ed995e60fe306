/*
 * Wraps a Milestone as a navigation node whose label, ID and due-date notifications follow the
 * milestone through event receivers subscribed to its triggers. Siblings of this kind sort by due
 * date, and in-place editing writes the new text to the milestone's Name.
 */
using System;
using System.Windows.Media;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
    public sealed class MilestoneNavigationItem : NavigationItem
    {
        private EventReceiver _nameUpdater;
        private EventReceiver _DueDateChangedDublicate;
        private EventReceiver _IDUpdater;

        public MilestoneNavigationItem(Milestone ms, Color clr, WeakFunction<DiagramBuilderMethod> db)
            : base(ms.ID, db)
        {
            Contract.IsNotNull(ms);
            Data = ms;
            Name = ms.Name;
            Color = clr;
            // Falls back to a resource string when DisplayName is empty; Ping runs it once so the
            // label is right before any trigger fires.
            _nameUpdater = new EventReceiver((x, y) => Name = string.IsNullOrEmpty(MileStone.DisplayName) ? RStrings.GetString(StringResource.Milestone) : MileStone.DisplayName);
            _nameUpdater.Ping();

            // Re-raises the milestone's DueDate change as a DueDate change of this node, which the
            // milestone list built in ProjectNavigationItem watches in order to re-sort.
            _DueDateChangedDublicate = new EventReceiver((x, y) => Modified("DueDate"));

            _IDUpdater = new EventReceiver(() => PersistID = MileStone.InstanceID.ToString());
            
            ms.Triggers["DisplayName"].AddReceiver(_nameUpdater);
            ms.Triggers["DueDate"].AddReceiver(_DueDateChangedDublicate);
            ms.InstanceIDTrigger.AddReceiver(_IDUpdater);
        }

        public override string SessionID { get { return MileStone.sessionID; } }
        public Milestone MileStone { get { return Data as Milestone; } }

        public override object Accept(INavigationNodeVisitor visitor)
        {
            return visitor.Visit(this);
        }

        public override int CompareTo(NavigationItem otherItem)
        {
            if (otherItem is MilestoneNavigationItem)
                return MileStone.DueDate.CompareTo((otherItem as MilestoneNavigationItem).MileStone.DueDate);
            else
                return base.CompareTo(otherItem);
        }

        protected override bool OnBeginEditInPlace()
        {
            // Editing starts from Name, not from the DisplayName shown as the label.
            EditingText = MileStone.Name;
            return true;
        }

        protected override bool OnCompleteEditInPlace()
        {
            if (!base.OnCompleteEditInPlace())
                return false;

            MileStone.Name = EditingText;
            return true;
        }
    } // end of class
}// end of namespace space
