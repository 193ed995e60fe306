/*
 * Provides undoable edits to work parts, employments and milestones. Each public method checks its
 * arguments, opens a model transaction, marks the affected project as manually changed, and pushes
 * one or more atoms onto the undo manager's current action, starting an action if none is open.
 * Atoms capture instance IDs and values instead of object references, and look up their target
 * each time they run. A removed workpart or milestone can therefore be recreated with the same ID
 * and still be found by later atoms. Compound edits such as creating or deleting a workpart or
 * milestone push several atoms into the same action.
 */
using System;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Calculation;
using ZentaNia.Elements;

namespace ZentaNia.Model
{
   /// <summary>
   /// Provides extentions for undo opereations on model.
   /// </summary>
   public static class EditEmployments
   {
      /// <summary>
      /// Opens an action on demand, so consecutive calls without an explicit BeginAction collect
      /// their atoms into one undoable action.
      /// </summary>
      private static void Add(this UndoManager um, IUndoableAtom atom)
      {
         if (um.CurrentAction == null)
            um.BeginAction();
         um.CurrentAction.Push(atom);
      }

      /// <summary>
      /// If no milestone of the workpart's project has the given ID, the workpart keeps its current
      /// milestone and nothing is reported.
      /// </summary>
      private static void SetMilestoneFromInstanceID(WorkPart p, Guid msInstanceID)
      {
         var ms = p.Project.Milestones.FirstOrDefault(m => m.InstanceID == msInstanceID);
         if (ms != null)
            p.Milestone = ms;
      }

      #region Undo operations

      #region help

      /// <summary>
      /// Compares employments by value, not by reference, because the instance passed to an edit is
      /// not the one a later redo or undo finds in the workpart.
      /// </summary>
      static Boolean EqualsEmployment(Employment e1, Employment e2)
      {
         return Object.Equals(e1.Employee, e2.Employee)
            && e1.BeginAt == e2.BeginAt
            && e1.FinishAt == e2.FinishAt
            && e1.Amount == e2.Amount
            && e1.IsCompleted == e2.IsCompleted
            && e1.ArtifactID == e2.ArtifactID;
      }

      /// <summary>
      /// Returns a new instance, so an undo and a later redo never put the same object into a
      /// workpart twice. The employee is kept only when it is still present (IsExisting); otherwise
      /// the copy has no employee.
      /// </summary>
      static Employment CopyEmployment(Employment otherE)
      {
         var useEmployee = otherE.Employee != null && otherE.Employee.IsExisting;
         return new Employment(
            otherE.ArtifactID,
            useEmployee ? otherE.Employee : null,
            otherE.Amount, otherE.BeginAt, otherE.FinishAt, otherE.IsCompleted);
      }

      /// <summary>
      /// Single throws when no workpart, or more than one, has the ID.
      /// </summary>
      static WorkPart WorkPartFromID(EmploymentsModel em, Guid workpartID)
      {
         return em.AllWorks.Single(x => x.InstanceID == workpartID);
      }

      /// <summary>
      /// Searches the milestone diagrams of every project and throws unless exactly one has the ID.
      /// </summary>
      private static MilestoneDiagram GetMilestoneByID(EmploymentsModel em, Guid MilestoneInstanceID)
      {
         return em.AllProjects.SelectMany(p => p.Milestones).Single(m => m.Milestone.InstanceID == MilestoneInstanceID);
      }

      #endregion

      public static void ChangeWorkName(
         this UndoManager um,
         EmploymentsModel em,
         WorkPart target, 
         String newName)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(target);

         var workpartID = target.InstanceID;
         // The old name is read before the atom is created, so undo restores the value from before
         // this edit.
         var oldname = target.Name;
         using (em.Model.NewTransaction())
         {
            um.Add(UndoManager.CreateAtom(
               () => WorkPartFromID(em, workpartID),
               (t => t.Name = newName),
               t => t.Name = oldname));
         }
      }

      public static void ChangeWorkSkill(
         this UndoManager um,
         EmploymentsModel em,
         WorkPart target,
         String newSkill)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(target);

         var workpartID = target.InstanceID;
         var oldSkill = target.Skill;
         using (em.Model.NewTransaction())
         {
            um.Add(UndoManager.CreateAtom(
              () => WorkPartFromID(em, workpartID),
               (t => t.Skill = newSkill),
               t => t.Skill = oldSkill));
         }
      }

      /// <summary>
      /// The employment is added as a copy. Undo removes the first employment that is equal by
      /// value, which need not be the copy when the workpart holds equal employments.
      /// </summary>
      public static void AddEmploymentToWork(
         this UndoManager um,
         EmploymentsModel em,
         WorkPart target,
         Employment origin)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(target);
         Contract.IsNotNull(origin);

         var workpartID = target.InstanceID;
         using (em.Model.NewTransaction())
         {
            target.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(
              () => WorkPartFromID(em, workpartID),
               (t => t.Add(CopyEmployment(origin))),
               (delegate(WorkPart t)
                  {
                     t.Remove(t.Employments.First(e => EqualsEmployment(e, origin)));
                  })));
         }
      }

      /// <summary>
      /// Mirrors AddEmploymentToWork: the do step removes the first employment equal by value, and
      /// the undo step adds a fresh copy of it.
      /// </summary>
      public static void RemoveEmploymentFromWork(
         this UndoManager um,
         EmploymentsModel em,
         WorkPart target,
         Employment emp)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(target);
         Contract.IsNotNull(emp);

         var workpartID = target.InstanceID;
         using (em.Model.NewTransaction())
         {
            target.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(
              () => WorkPartFromID(em, workpartID),
               (delegate(WorkPart t)
               {
                  t.Remove(t.Employments.First(e => EqualsEmployment(e, emp)));
               }),
               (t => t.Add(CopyEmployment(emp)))));
         }
      }

      public static void ChangeMilestone(
         this UndoManager um,
         EmploymentsModel em,
         WorkPart target,
         Milestone newMS)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(target);
         Contract.IsNotNull(newMS);

         var workpartID = target.InstanceID;
         // Only the IDs are kept; each run resolves the milestone in the workpart's project
         // through SetMilestoneFromInstanceID.
         var oldmsinstanceID = target.Milestone.InstanceID;
         var newmsinstanceID = newMS.InstanceID;
         using (em.Model.NewTransaction())
         {
            target.Project.ManualChange();
            // Both projects are marked, since the new milestone may belong to another project than
            // the workpart's current one.
            newMS.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(
               () => WorkPartFromID(em, workpartID),
               (t => SetMilestoneFromInstanceID(t, newmsinstanceID)),
               (t => SetMilestoneFromInstanceID(t, oldmsinstanceID))));            
         }
      }

      /// <summary>
      /// Counts 14 working days forward from today in the calendar. When no such date is found, it
      /// returns 14 calendar days after the system date, not after the today argument.
      /// </summary>
      public static DateTime GetMilestoneDefaultDueDate(this WorkingCalendar calendar, DateTime today)
      {
         var skipResult = RangeTools.SkipWorkDaysFrom(calendar, today, 14);
         if (!skipResult.HasValue)
            return DateTime.Today.AddDays(14).Date;
         return skipResult.Value;
      }

      /// <summary>
      /// Creates a workpart in the given project or milestone, with one employment covering from
      /// and the six days after it. Example: with 5 working days in that span and 8 working-day
      /// hours, the employment's hours are 8 × 5 = 40.
      /// </summary>
      public static WorkPart CreateWorkpartIn(this UndoManager um, ModelItem context, DateTime from)
      {
         ProjectEmploymentsModel emps = null;
         MilestoneDiagram milestone = null;

         ProjectsDataModel model = context.Model;
         DateTime msDefaultDate = GetMilestoneDefaultDueDate(model.Options.DefaultCalendar, from);
         GetApproporiateProjectAndMilestone(um, context, msDefaultDate, out emps, out milestone);

         DateTime date = from;
         DaysRange worksRange = new DaysRange(date, date.AddDays(6.0));
         Int32 daysCount = worksRange.WorkDaysCount(model.Options.DefaultCalendar);

         WorkAmount employmentAmount = new WorkAmount((Rational)(double)model.Options.WorkingDayHours, (Rational)(double)model.Options.WorkingDayTasks);

         var result = CreateWorkpart(um, model.EmploymentsData, milestone);

         AddEmploymentToWork(um, model.EmploymentsData, result, new Employment("", employmentAmount * (Rational)daysCount, worksRange.First, worksRange.Last, false));
         return result;
      }

      /// <summary>
      /// A Project context uses its default milestone. A Milestone context uses that milestone's
      /// diagram. Any other context throws. When no diagram is found, a milestone is created, named
      /// and dated through three undoable atoms in the same action.
      /// </summary>
      private static void GetApproporiateProjectAndMilestone(this UndoManager um, ModelItem context, DateTime msDefaultDate, out ProjectEmploymentsModel emps, out MilestoneDiagram milestone)
      {
         Milestone msItem;

         if (context is Project)
         {
            emps = context.Model.EmploymentsData.GetProjectData(context as Project);
            milestone = emps.DefaultMilestone();
         }
         else if (context is Milestone)
         {
            emps = context.Model.EmploymentsData.GetProjectData((context as Milestone).Project);
            milestone = emps.Milestones.Where(m => m.Milestone.Equals(context)).FirstOrDefault();
         }
         else
            throw new ArgumentException();

         if (milestone == null)
         {
            msItem = CreateMilestone(um, emps.Project);
            ChangeName(um, msItem, msItem.DefaultName);
            ChangeDueDate(um, msItem, msDefaultDate);
            milestone = emps.GetMilestoneData(msItem);
         }
      }

      /// <summary>
      /// Creates new workpart in the milestone
      /// </summary>
      public static WorkPart CreateWorkpart(
         this UndoManager um,
         EmploymentsModel em,
         MilestoneDiagram msd)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(msd);
         
         var MilestoneInstanceID = msd.Milestone.InstanceID;
         // The ID is generated once, so every redo recreates the workpart under the same ID and
         // later atoms that refer to it still find it.
         var workpartID = Guid.NewGuid();
         using (em.Model.NewTransaction())
         {
            msd.Milestone.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(
               () => GetMilestoneByID(em, MilestoneInstanceID),
               (delegate(MilestoneDiagram m)
                   {
                      var a = m.AddWorkPart();
                      a.InstanceID = workpartID;
                   }),
               delegate(MilestoneDiagram m)
                  {
                     var a = m.Target.Single(w => w.InstanceID == workpartID);
                     m.Remove(a);
                  }));
         }
         // Single throws unless the workpart with the new ID is already in Target, so this return
         // depends on Add having applied the atom.
         return msd.Target.Single(wp => wp.InstanceID == workpartID);
      }

      /// <summary>
      /// Removes workpart from milestone
      /// </summary>
      public static void RemoveWorkpart(
         this UndoManager um,
         EmploymentsModel em,
         MilestoneDiagram msd, 
         WorkPart wp)
      {
         Contract.IsNotNull(um);
         Contract.IsNotNull(em);
         Contract.IsNotNull(msd);
         Contract.IsNotNull(wp);

         var MilestoneInstanceID = msd.Milestone.InstanceID;
         var workpartID = wp.InstanceID;
         var wpname = wp.Name;
         var wpskill = wp.Skill;
         using (em.Model.NewTransaction())
         {
            msd.Milestone.Project.ManualChange();
            // The list is copied first because removing employments changes the collection. Each
            // employment gets its own atom, pushed before the workpart atom.
            foreach (var e in wp.Employments.ToList())
               RemoveEmploymentFromWork(um, em, wp, e);
            um.Add(UndoManager.CreateAtom(
               () => GetMilestoneByID(em, MilestoneInstanceID),
               (delegate(MilestoneDiagram m)
                  {
                     m.Remove(WorkPartFromID(em, workpartID));
                  }),
               (delegate(MilestoneDiagram m)
                  {
                     // Undo restores the ID, name and skill only; the employments come back
                     // through their own atoms.
                     var a = m.AddWorkPart();
                     a.InstanceID = workpartID;
                     a.Name = wpname;
                     a.Skill = wpskill;
                  })));
         }
      }

      /// <summary>
      /// Returns null when the project has no milestone with the ID.
      /// </summary>
      private static Milestone GetMilestoneByID(Project targetProj, Guid msID)
      {
         return targetProj.Milestones.FirstOrDefault((ms) => ms.InstanceID == msID);
      }

      public static void ChangeDueDate (
         this UndoManager um,
         Milestone ms,
         DateTime newDueTime)
      {
         Contract.AllIsNotNull(um, ms);

         Guid msID = ms.InstanceID;
         Project targetProj = ms.Project;
         DateTime oldValue = ms.DueDate;
      
         using (ms.Model.NewTransaction())
         {
            ms.Project.ManualChange();
            // Each run also calls SilentSaveChanges on the milestone right after setting the
            // value.
            um.Add(UndoManager.CreateAtom(() => GetMilestoneByID(targetProj, msID),
               x => { x.DueDate = newDueTime; x.SilentSaveChanges(); },
               x => { x.DueDate = oldValue; x.SilentSaveChanges(); }));
         }
      }

      public static void ChangeFactDate(
         this UndoManager um,
         Milestone ms,
         DateTime? newFactDueTime)
      {
         Contract.AllIsNotNull(um, ms);

         Guid msID = ms.InstanceID;
         Project targetProj = ms.Project;
         DateTime? oldValue = ms.FactDate;

         using (ms.Model.NewTransaction())
         {
            ms.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(() => GetMilestoneByID(targetProj, msID),
               x => { x.FactDate = newFactDueTime; x.SilentSaveChanges(); },
               x => { x.FactDate = oldValue; x.SilentSaveChanges(); }));
         }
      }

      public static void ChangeName(
         this UndoManager um,
         Milestone ms,
         String newName)
      {
         Contract.AllIsNotNull(um, ms);

         Guid msID = ms.InstanceID;
         Project targetProj = ms.Project;
         String oldName = ms.Name;

         using (ms.Model.NewTransaction())
         {
            ms.Project.ManualChange();
            um.Add(UndoManager.CreateAtom(() =>
               GetMilestoneByID(targetProj, msID),
               x => { x.Name = newName; x.SilentSaveChanges(); },
               x => { x.Name = oldName; x.SilentSaveChanges(); }));
         }
      }

      public static void DeleteMilestone(this UndoManager um, Milestone ms)
      {
         Contract.AllIsNotNull(um, ms);

         var em = ms.Model.EmploymentsData;

         Guid msID = ms.InstanceID;
         DateTime DueDate = ms.DueDate;
         DateTime? FactDate = ms.FactDate;
         String Name = ms.Name;
         Project targetProject = ms.Project;

         using (ms.Model.NewTransaction())
         {
            ms.Project.ManualChange();
            // Single throws if no diagram exists for the milestone. The workparts are removed
            // through RemoveWorkpart, so their employments are also restored on undo.
            var msd = GetMilestoneByID(em, msID);
            foreach (var wp in msd.Target.ToList())
               RemoveWorkpart(um, em, msd, wp);
            
            um.Add(UndoManager.CreateAtom(
               delegate()
               {
                  var targetMS = targetProject.Milestones.Single(x => x.InstanceID == msID);
                  targetProject.DeleteMilestone(targetMS);
                  targetProject.SilentSaveChanges();
               },
               () => {
                  // Undo recreates the milestone with its old ID, name, due date and fact date;
                  // the workparts come back through their own atoms.
                  var newMS = targetProject.NewMilestone();
                  newMS.InstanceID = msID;
                  newMS.Name = Name;
                  newMS.DueDate = DueDate;
                  newMS.FactDate = FactDate;
                  targetProject.SilentSaveChanges();
               }));
         }
      }

      public static Milestone CreateMilestone(this UndoManager um, Project prj)
      {
         Contract.AllIsNotNull(um, prj);         

         var newmsID = Guid.NewGuid();
         using (prj.Model.NewTransaction())
         {
            prj.ManualChange();
            um.Add(UndoManager.CreateAtom(
               () =>
               {
                  var newmilestone = prj.NewMilestone();
                  newmilestone.InstanceID = newmsID;
                  newmilestone.Name = newmilestone.DefaultName;
                  prj.SilentSaveChanges();
               },
               () =>
               {
                  var targetMS = prj.Milestones.Single(x => x.InstanceID == newmsID);
                  prj.DeleteMilestone(targetMS);
                  prj.SilentSaveChanges();
               }));
         }
         // Returns null unless the atom has already added the milestone to the project.
         return GetMilestoneByID(prj, newmsID);
      }

      #endregion
   }
}
