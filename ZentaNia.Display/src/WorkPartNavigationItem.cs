/*
 * Wraps a WorkPart as a navigation node whose label and persisted ID follow the work part's
 * triggers, and sets how work parts are ordered and renamed in place. Nodes sort by the first day
 * of their range, and on equal starts unfinished work comes first.
 */
using System;
using System.Windows.Media;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;
using ZentaNia.Calculation;

namespace ZentaNia.Display
{
    public sealed class WorkPartNavigationItem : NavigationItem
    {
        /// <summary>
        /// Both operations do nothing, so range and height changes made through this strategy leave
        /// the work part as it is.
        /// </summary>
        private class WorkPartManipulateStrategy : IManipulateStrategy
        {
            public void ModifyRange(DaysRange newRange){}
            public void ModifyHeight(double newHeight){}
        }

        private EventReceiver _nameUpdater;
        private EventReceiver _IDUpdater;
        public WorkPartNavigationItem(WorkPart wp, System.Windows.Media.Color clr, WeakFunction<DiagramBuilderMethod> db)
            : base(wp.ID, db)
        {
            Contract.IsNotNull(wp);
            Data = wp;
            Color = clr;
            _nameUpdater = new EventReceiver((x, y) => Name = Work.VisibleName );

            // Ping sets the initial name; the ID updater is not run here, so PersistID changes
            // only when the instance ID trigger fires.
            _nameUpdater.Ping();
            _IDUpdater =new EventReceiver(()=>PersistID=Work.InstanceID.ToString());
            
            wp.Triggers["VisibleName"].AddReceiver(_nameUpdater);
            wp.InstanceIDTrigger.AddReceiver(_IDUpdater);
                
        }

        public override string       SessionID { get { return Work.sessionID; } }
        public WorkPart              Work { get { return Data as WorkPart; } }

       public override object Accept( INavigationNodeVisitor visitor )
       {
           return visitor.Visit( this );
       }

       public override int CompareTo( NavigationItem otherItem )
       {
           var li = otherItem as WorkPartNavigationItem;
           if(li == null ) return base.CompareTo(otherItem);
           // An earlier Range.First sorts first, and equal starts fall through to CompareComplete.
           int ret = Work.Range.First.CompareTo(li.Work.Range.First);
           if( ret == 0 ) ret = CompareComplete(li);
           return ret;
       }

        private int CompareComplete(WorkPartNavigationItem otherWp)
        {
            // These flags are true for work not yet completed, so on equal starts an unfinished
            // part gets -1 and sorts ahead of a completed one, while two parts in the same state
            // give 0.
            bool thisCompleted = !Work.IsWorkCompleted;
            bool otherCompleted = !otherWp.Work.IsWorkCompleted;
            if (thisCompleted != otherCompleted)
            {
                if (thisCompleted == true) return -1; else return 1;
            }

            return 0;
        }

        protected override bool OnBeginEditInPlace()
        {
            if( base.OnBeginEditInPlace() )
            {
                // Editing starts from Name, while the label shows VisibleName.
                EditingText = Work.Name;
                return true;
            }

            return false;
        }

        protected override bool OnCompleteEditInPlace()
        {
            if( ! base.OnCompleteEditInPlace() )
                return false;

            Work.Name = EditingText;
            return true;
        }
    } // end of class
    
} // namespace
