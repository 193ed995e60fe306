/*
 * Keeps a model Project and a stored IProject in step. ReloadProperties copies values from the
 * source into the target, and SaveProperties writes them back, recording leader, state and
 * due-date changes through Modify with a resource string. The constructor registers savers that
 * write priority, color, last import time and the manual-change flag as system tags. Milestones
 * are mirrored by an index of MilestoneBridge objects keyed by model milestone; a key removed from
 * that index queues its bridge in _ms2del, and SaveMilestones removes the queued source milestones
 * after saving changed ones. The calendar goes through a lazily created CalendarSaver, and
 * CreateBridge assigns its calendar to the project.
 */
using System;
using System.Collections.Generic;
using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Model;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace ZentaNia.Bridge {
	using Media = System.Windows.Media;



	internal class ProjectBridge : ObjectBridge<Project, IProject> {
		#region nested types

		/// <summary>
		/// Compares milestones by ID alone, so the Except call in ReloadProperties treats different
		/// instances with the same ID as one milestone.
		/// </summary>
		private class MilestoneIDComparer : IEqualityComparer<IMilestone> {
			#region IEqualityComparer<IMilestone> members

			public bool Equals(IMilestone x, IMilestone y) {
				return x.ID == y.ID;
			}

			public int GetHashCode(IMilestone obj) {
				return obj.ID.GetHashCode();
			}

			#endregion
		} // class MilestoneIDComparer

		#endregion

		/// <summary>
		/// Bridges whose model milestone left the index; SaveMilestones removes their source
		/// milestones and clears the list, while a reload clears it without removing anything.
		/// </summary>
		private ObservableCollection<MilestoneBridge> _ms2del = new ObservableCollection<MilestoneBridge>();

		private AutoIndex<Milestone, MilestoneBridge> _milestones;
		private CalendarSaver _calendarSaver;

		private ProjectBridge(Project prj, Func<IProject> projectFactory, IModelBridge bridge)
			:base( prj, projectFactory, bridge) {
			RegisterSaver("IsManualChanged", () => Source.SetSystemTag("IsManualChanged", Target.IsManualChanged.ToString()));
			RegisterSaver("Priority", () => Source.SetSystemTag("Priority", Target.Priority.ToString()));
			RegisterSaver("LastImportedAt", () => Source.SetSystemTag("LastImportedAt", XmlConvert.ToString(Target.LastImportedAt, XmlDateTimeSerializationMode.Unspecified)));
			RegisterSaver("Color", () => Source.SetSystemTag("Color", Target.Color.ToString()));

			// Each model milestone gets a MilestoneBridge whose source, when needed, is created
			// through MilestoneFactory; the index is keyed by the bridge's target.
			_milestones = Target.Milestones.Convert(ms => new MilestoneBridge(ms, MilestoneFactory, bridge), true).ToIndex(x => x.Target);
			_milestones.KeyRemoved += _milestones_KeyRemoved;
		}

		public static ProjectBridge CreateBridge(Project prj, Func<IProject> projectFactory, IModelBridge bridge) {
			ProjectBridge b = new ProjectBridge(prj, projectFactory, bridge);
			// Reading CalendarSaver here creates the saver on first use, so the project and the
			// bridge share one calendar.
			prj.Calendar = b.CalendarSaver.Calendar;
			return b;
		}

		void _milestones_KeyRemoved(object sender, KeyRemovedEventArgs<Milestone, MilestoneBridge> e) {
			// Single throws unless the removed key had exactly one bridge.
			_ms2del.Add(e.Values.Single());
		}

		private IEnumerable<MilestoneBridge> MilestoneBridges {
			get { return _milestones.Values; }
		}

		/// <summary>
		/// Adds a new milestone to the source collection, so Source must already be set.
		/// </summary>
		private IMilestone MilestoneFactory() {
			Verify.IsNotNull(Source);
			return Source.Milestones.Add();
		}

		/// <summary>
		/// Created on first access; its Changed event makes the target raise its calendar-modified
		/// notification.
		/// </summary>
		private CalendarSaver CalendarSaver {
			get {
				if(_calendarSaver == null) {
					_calendarSaver = CreateCalendarSaver(x => x.Calendar);
					_calendarSaver.Changed += (x, y) => Target.RaiseCalendarModified();
				}
				return _calendarSaver;
			}
		}

		protected override void ReloadProperties() {
			Target.Name = Source.Name;
			Target.Goals = Source.Goals;
			Target.Type = Source.Mode;

			Target.ProjectLeader = ReadLeader();
			// A missing due date becomes tomorrow and a missing state becomes the enum default.
			Target.DueDate = Source.DueDate.Current ?? DateTime.Today.AddDays(1);
			Target.State = Source.State.Current ?? default(ProjectState);
			Target.Priority = Strings.ToInt32(Source.GetSystemTag("Priority"), Project.DefaultPriority);
			Source.Comments.FillModelColl(Target.Notes, c => new UserNote {Date = c.Key, Text = c.Value});			
			Source.Attachments.FillModelColl(Target.Attachments, a => new Attachment(Target.Model.Files) {  Name = a.Name, SubPath = a.Path});
			Source.Properties.Where(t => t.Key.IsUserTag()).FillModelColl(Target.UserTags, x => x);

			// Load has to run before Calendar is read, or the target would receive the calendar
			// from before the reload.
			CalendarSaver.Load();
			Target.Calendar = CalendarSaver.Calendar;

			Target.OtherCost = Source.AdditionalCost ?? 0;

			Target.ImportSettings = new ImportSettings(Source.GetSystemTag("ImportSettings"));
            Target.LastImportedAt = Source.GetSystemTag("LastImportedAt").ToXmlDateTime(DateTime.MinValue);
			// An empty tag is replaced by "False", so a project without the tag reads as not
			// manually changed.
			Target.IsManualChanged = Boolean.Parse(Source.GetSystemTag("IsManualChanged").OrIfEmpty(false.ToString()));
            // fill milestones collection
			MilestoneBridges.Where(msb => msb.Source == null).Select(msb => msb.Target).ToList().ForEach(ms => Target.DeleteMilestone(ms));
			_ms2del.Clear();
            foreach (Milestone ms in Target.Milestones)
            {
                ms.UndoChanges();            
            }
		    // Source milestones with no bridge yet, by ID: source IDs {1,2,3} with bridged sources
		    // {1,3} leave {2}, which gets a new model milestone attached to it.
		    List<IMilestone> allMilestones =
				Source.Milestones.Except(MilestoneBridges.Select(msb => msb.Source), new MilestoneIDComparer())
                    .ToList();
            allMilestones.ForEach(x => AddFromDB(x));
			Target.Color = ReadColor(Source); 
			Target.planStart = Source[SelectedModel].Plan.Start;
		}

		Worker ReadLeader() {
			IWorker lead = Source.Leader.Current;
			if(lead == null) {
				return null;
			}
			return Bridge.GetWorkerFor(lead);
		}

		/// <summary>
		/// Only projects in Unknown mode use the stored Color tag, with an empty tag giving the
		/// default color; every other mode gets the fixed color 242,248,255.
		/// </summary>
		static Media.Color ReadColor(IProject source) {
			if(source.Mode == WorkMode.Unknown) {
				string color = source.GetSystemTag("Color");
				return String.IsNullOrEmpty(color)
					? default(Media.Color) 
					: (Media.Color)Media.ColorConverter.ConvertFromString(color);
			} else {
				return Media.Color.FromRgb(242,248,255);
			}
		}

		void AddFromDB(IMilestone x) {
			// Expects the index to hold exactly one bridge for the milestone just created, which
			// is then bound to the stored milestone.
			MilestoneBridge msb = _milestones[Target.NewMilestone()].Single();
			msb.AttachTo(x);
		}

		/// <summary>
		/// True when both are null, or when both exist and the source ID equals the target
		/// ObjectID.
		/// </summary>
		bool IsSourceEqualsTarget(IWorker source, Worker target) {
			return (target == null && source == null) || (target != null && source != null && source.ID == target.ObjectID);
		}

		protected override void SaveProperties() {
			Source.Name = Target.Name;
			Source.Goals = Target.Goals;
			Source.Mode = Target.Type;

			// Modify runs only when the leader actually differs, so an unchanged leader adds no
			// change entry.
			if (!IsSourceEqualsTarget(Source.Leader.Current, Target.ProjectLeader)) {
				Source.Leader.Modify(Bridge.GetWorkerFor(Target.ProjectLeader), RStrings.GetString(StringResource.ChangeProjectLeader));
			}
			if (!Source.State.AreEquals(Target.State)) {
				// Project status
				Source.State.Modify(Target.State, RStrings.GetString(StringResource.ChangeProjectState));
			}
			if (!Source.DueDate.AreEquals(Target.DueDate)) {
				Source.DueDate.Modify(Target.DueDate, RStrings.GetString(StringResource.ChangeProjectDuedate));
			}
			// Notes are matched to stored comments by date.
			Utility.ApplyCollectionChanges(() => Source.Comments, Target.Notes, (x, y) => x.Key == y.Date, n => new KeyValuePair<DateTime, string>(n.Date, n.Text));
			Utility.SaveAttachments(() => Source.Attachments, Target.Attachments);
			Source.Properties.SaveUserTags(Target.UserTags);
			CalendarSaver.Save();
			Source.AdditionalCost = Target.OtherCost;
			Source.SetSystemTag("ImportSettings", Target.ImportSettings.ToString());
			
			Source[SelectedModel].Plan.Start = Target.planStart;
			SaveMilestones();
		}

		private void SaveMilestones() {
			// Only new or changed milestones are saved; queued deletions are then removed from the
			// source.
			foreach(var ms in Target.Milestones.Where(m => m.IsChanged || m.IsNew)) {
				ms.SilentSaveChanges();
			}
			if(_ms2del != null) {
				foreach(MilestoneBridge msb in _ms2del) {
					Source.Milestones.Remove(msb.Source);
				}
				_ms2del.Clear();
			}
		}


		internal IMilestone GetMilestoneFor(Milestone ms) {
			// Gives null when the milestone has no bridge in this project.
			MilestoneBridge mb = _milestones[ms].SingleOrDefault();
			return mb == null ? null : mb.Source;
		}
	} // class ProjectBridge
}
