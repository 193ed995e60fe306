using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Model;

using PM = ZentaNia.Model;



namespace ZentaNia.Bridge
{
  


    /// <summary>
    /// Maps a model Worker to its stored IWorker: name, status, position, efficiency, notes,
    /// attachments, tags, skills, contacts, costs, color and calendar.
    /// </summary>
    internal class WorkerBridge : ObjectBridge<PM.Worker, PPMObjects.IWorker>
    {
        /// <summary>
        /// Private so that bridges are made only through CreateBridge, which also wires the
        /// calendar.
        /// </summary>
        private WorkerBridge(PM.Worker target, Func<IWorker> factory, IModelBridge bridge)
            : base(target, factory, bridge)
        { }

        public static WorkerBridge CreateBridge(PM.Worker target, Func<PPMObjects.IWorker> factory, IModelBridge bridge)
        {
            var ret = new WorkerBridge(target, factory, bridge);

            // Reading CalendarSaver creates the saver, which loads a calendar, so the target has a
            // calendar from creation on.
            target.Calendar = ret.CalendarSaver.Calendar;
            return ret;
        }



        private CalendarSaver _calendarSaver;
        private CalendarSaver CalendarSaver
        {
            get
            {
                if (_calendarSaver == null)
                {
                    // Created lazily on first use; the worker's own calendar is its cost calendar.
                    _calendarSaver = this.CreateCalendarSaver(x => x.Cost.Calendar);
                    // Every calendar change, including ones synced from the default calendar,
                    // raises the worker's calendar-modified notification.
                    _calendarSaver.Changed += (x, y) => { Target.RaiseCalendarModified(); };
                }
                return _calendarSaver;
            }
        }

        protected override void SaveProperties()
        {
            Source.DisplayName = Target.Name;
            var savedStatus = Target.Status;
            // Status and position are changed only when they differ, because each Modify records a
            // change comment.
            if (savedStatus != Source.Status.Current)
                Source.Status.Modify(Target.Status, RStrings.GetString(StringResource.StatusChangedComment));

            if (Target.Position != Source.Position.Current)
                Source.Position.Modify(Target.Position, RStrings.GetString(StringResource.PositionChangedComment));
            // Efficiency is dated. It is compared with the value in effect now, and on a mismatch
            // the new value is set from now to DateTime.MaxValue, so earlier dates keep their old
            // values.
            if (Source.MaxOutputPerDay[DateTime.Now] != Target.Efficiency)
                 Source.MaxOutputPerDay.SetValue4Range(DateTime.Now, DateTime.MaxValue, Target.Efficiency);


            // Notes are paired with stored comments by date alone and written as date/text pairs.
            // Skills pair by equality, and contacts by both key and value.
            Utility.ApplyCollectionChanges(
                () => Source.Comments,
                Target.Notes,
                (x, y) => x.Key == y.Date,
                n => new KeyValuePair<DateTime, string>(n.Date, n.Text));

            Utility.ApplyCollectionChanges(
                () => Source.Skills,
                Target.Skills,
                (x, y) => x == y,
                x => x);

            Utility.ApplyCollectionChanges(
                () => Source.Contacts,
                Target.Contacts,
                (x, y) => x.Key == y.Key && x.Value == y.Value,
                x => x);

            Utility.SaveAttachments(() => Source.Attachments, Target.Attachments);

            Utility.SaveUserTags(Source.Properties, Target.UserTags);

            // An empty cost list does not touch the stored costs.
            if(Target.CostEntries.Count > 0)
                Utility.SaveCosts(Source.Cost.RegularCost, Target.CostEntries);

            // The calendar is written only if it was edited since its last load.
            this.CalendarSaver.Save();
            Utility.SetSystemTag(Source, "Color", Target.Color.ToString());
        }

        protected override void ReloadProperties()
        {
            Verify.IsTrue(Source != null);

            // Load builds a new calendar instance, so the target's reference must be reassigned
            // right after.
            this.CalendarSaver.Load();
            Target.Calendar = CalendarSaver.Calendar;
            Target.Name = Source.DisplayName;
            // A missing stored status becomes the default WorkerStatus.
            Target.Status = Source.Status.Current ?? default(WorkerStatus);
            Target.Position = Source.Position.Current;
            Target.Efficiency = Source.MaxOutputPerDay[DateTime.Now];

            Utility.FillModelColl(
                Source.Comments, 
                Target.Notes,
                c => new UserNote() { Date = c.Key, Text = c.Value });

            Utility.FillModelColl(
                Source.Attachments, 
                Target.Attachments,
                a => new Attachment(Target.Model.Files) { Name = a.Name, SubPath = a.Path });

            // Only properties whose keys are user tags become UserTags; system tags such as Color
            // are left out.
            Utility.FillModelColl(
                Source.Properties.Where(t=>Utility.IsUserTag(t.Key)),
                Target.UserTags,
                x => x);

            Utility.FillModelColl(Source.Skills, Target.Skills, x => x);

            Utility.FillModelColl(Source.Contacts, Target.Contacts, x => x);
            Utility.LoadCosts(Source.Cost.RegularCost, Target.CostEntries);

            
            // Color is stored as the Color's ToString text and parsed back with ColorConverter.
            Target.Color = (Color)ColorConverter.ConvertFromString(Utility.GetSystemTag(Source, "Color"));
        }
    }
}
