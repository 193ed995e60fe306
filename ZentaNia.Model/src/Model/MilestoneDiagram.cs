/*
 * Represents the work parts of one milestone as an aggregate that sums their work amounts. The
 * parts are not stored here: Target is a live view over the shared host collection, filtered to
 * parts whose milestone equals this one and refreshed when a part's MilestoneTrigger fires. Adding
 * or removing goes through the host, and the filter makes the change visible in Target. When the
 * diagram is empty, its range is the single day given by FactDate or else DueDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Calculation;

namespace ZentaNia.Model
{   
   public class MilestoneDiagram : AggregateItem<WorkPart>
   {
      private ICollectionHost<WorkPart> _host;
      private EventReceiver _updateOnChangeMS;

      internal MilestoneDiagram(
         Milestone ms,
         ICollectionHost<WorkPart> host)
         : base(WorkAmountExtensions.Sum)
      {
         Contract.IsNotNull(ms);
         Contract.IsNotNull(host);

         Milestone = ms;
         _host = host;            
         Target = _host.CollectionView
            .ToAutoProcessed()
            .FilteredBy(wp => wp.Milestone.Equals(Milestone))
            .UpdateOn(wp => wp.MilestoneTrigger);

         // Changes to the milestone's dates invalidate the diagram only while it has no parts,
         // since only then do those dates decide the range.
         _updateOnChangeMS = new EventReceiver(() =>
         {
            if (Target == null || Target.Count == 0)
               Invalidate();
         });
         _updateOnChangeMS.AdviseTo(
            Milestone.Triggers["DueDate"], Milestone.Triggers["FactDate"]);
      }

      public Milestone Milestone { get; private set; }

      public DaysRange MilestoneRange
      {
         get { return Range; }
         set { Range = value; }
      }

      /// <summary>
      /// Add work part in milestone.
      /// </summary>
      public WorkPart AddWorkPart()
      {
         // The new part is bound to this milestone, so the Target filter includes it once the host
         // holds it.
         WorkPart wp = new WorkPart(Milestone.Project, Milestone);
         _host.Add(wp);
         return wp;         
      }

      /// <summary>
      /// Remove workpart from milestone.
      /// </summary>
      public void Remove(WorkPart wp)
      {
         Contract.AreEqual(Milestone.Project, wp.Project);
         Contract.AreEqual(Milestone, wp.Milestone);

         _host.Remove(wp);
      }

      public void Clear()
      {
         // Copies Target first, because each removal shrinks the live view.
         foreach (var wp in Target.ToArray())
         {
            Remove(wp);
         }
      }

      /// <summary>
      /// Compares milestones by DueDate.
      /// </summary>
      public static Int32 Compare(MilestoneDiagram itemA, MilestoneDiagram itemB)
      {
         Contract.IsNotNull(itemA);
         Contract.IsNotNull(itemB);

         return itemA.Milestone.DueDate.CompareTo(itemB.Milestone.DueDate);
      }

      protected override void UpdateRange()
      {
         if (Target == null || Target.Count == 0)
         {
            // Example: with no fact date and a due date on the 20th, the range runs from the 20th
            // to the 20th.
            Range = new DaysRange(DefaultStartDate, DefaultFinishDate);
         }
         else
           base.UpdateRange();                    
      }

      public DateTime DefaultFinishDate
      {
         get
         {
            return Milestone.FactDate ?? Milestone.DueDate;
         }
      }

      public DateTime DefaultStartDate
      {
         get { return DefaultFinishDate;}
      }
   }
}
