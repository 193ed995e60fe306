/*
 * Navigation node for a Worker that keeps its displayed Name, Color and PersistID in step with the
 * worker through receivers attached to the worker's Name, Color and ID triggers. In-place renaming
 * writes the edited text back to the worker and saves it. WorkerWithProjects builds such a node
 * with one ProjectNavigationItem child per project. All children share the same diagram builder.
 */
using System.ComponentModel;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	#region Навигационные элементы, которые могут быть выбраны

	/// <summary>
	/// Элемент навигации, обозначающий Ресурса.
	/// </summary>
	public  sealed class EmployeeNavigationItem : NavigationItem
	{
		EventReceiver _NameUpdater;
		EventReceiver _ColorUpdater;
		EventReceiver _IDUpdater;

		public EmployeeNavigationItem(Worker w, WeakFunction<NavigationItem.DiagramBuilderMethod> db) : base(w.ID, db) {
			// Data is set before the updaters are created because each of them reads Employee,
			// which is Data cast to Worker.
			Data = w;

			(_NameUpdater = new EventReceiver((x, y) => {
				Name = Employee.Name.OrIfEmpty(RStrings.GetString(StringResource.ResourceEmptyName));
			})).Ping();


			(_ColorUpdater = new EventReceiver((x, y) => {
				Color = Employee.Color;
			})).Ping();

			(_IDUpdater = new EventReceiver((x, y) => {
				PersistID = Employee.ID;
			})).Ping();

			// The receivers are kept in fields so they live as long as this item; each one reacts
			// only to its own trigger name.
			w.Triggers["Name"].AddReceiver(_NameUpdater);
			w.Triggers["Color"].AddReceiver(_ColorUpdater);
			w.Triggers["ID"].AddReceiver(_IDUpdater);
		}

	    /// <summary>
	    /// Overrides the session ID with the worker's sessionID, so SessionPath can differ from
	    /// PersistPath for this node.
	    /// </summary>
	    public override string SessionID {
	        get { return Employee.sessionID; }
	    }

	    public static NavigationItem WorkerWithProjects(Worker w, IReadOnlyCollection<Project> projects, WeakFunction<NavigationItem.DiagramBuilderMethod> builder) {
			return new EmployeeNavigationItem(w, builder) {
				Children = projects.Convert(p => new ProjectNavigationItem(p, builder) as NavigationItem, false)
					.ToAutoProcessed()
					.DelaySortedOn(NavigationItem.Compare)
					.UpdateOn(i1 => i1.Triggers["Name"])
					.UpdateOn(i1 => i1.Triggers["Priority"])
			};
		}

        public Worker Employee { get { return Data as Worker; } }

		#region Core.NavigationItem Overrides

		public override object Accept(INavigationNodeVisitor visitor) {
			return visitor.Visit(this);
		}

		void w_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "Name") {
				Name = (sender as Worker).Name;
			}
		}

		/// <summary>
		/// Модифицирует имя у Ресурса
		/// </summary>
		protected override bool OnCompleteEditInPlace() {
			// The base check rejects null or empty text. In that case nothing is written, and
			// IsEditing stays true with the text reset to the current name.
			if (base.OnCompleteEditInPlace()) {
				Employee.Name = EditingText;
                Employee.SilentSaveChanges();
				return true;
			}
			return false;
		}

		#endregion
	}

    #endregion
}
