using System.Windows;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Controls {
	/// <summary>
	/// A page description. Each setter raises a change notification only when the value actually
	/// differs.
	/// </summary>
	public class ActionPage : NotifyPropertyChanged {

		private string _Title;
		private string _ContentBinding;
		private DataTemplate _ContentTemplate;
		private object _Tag;
		private string _Id;

		public string Title {
			get { return _Title; }
			set {
				// Plain equality: strings compare by value, and DataTemplate and object compare by
				// reference.
				if (_Title == value) return;
				_Title = value;
				Modified("Title");
			}
		}

		public string ContentBindingPath {
			get { return _ContentBinding; }
			set {
				if (_ContentBinding == value) return;
				_ContentBinding = value;
				Modified("ContentBindingPath");
			}
		}

		/// <summary>
		/// The trigger is looked up under the same name that Modified is given, so the two strings
		/// must match.
		/// </summary>
		public IWeakEvent ContentBindingTrigger {
			get { return Triggers["ContentBindingPath"]; }
		}
		public IWeakEvent TitleTrigger {
			get { return Triggers["Title"];}
		}

		public DataTemplate ContentTemplate {
			get { return _ContentTemplate; }
			set {
				if (_ContentTemplate == value) return;
				_ContentTemplate = value;
				Modified("ContentTemplate");
			}
		}

		public IWeakEvent ContentTemplateTrigger {
			get { return Triggers["ContentTemplate"]; }
		}

		public object Tag {
			get { return _Tag; }
			set {
				if (_Tag == value) return;
				_Tag = value;
				Modified("Tag");
			}
		}

		public IWeakEvent TagTrigger {
			get { return Triggers["Tag"]; }
		}

		public string Id {
			get { return _Id; }
			set {
				if (_Id == value) return;
				_Id = value;
				Modified("Id");
			}
		}

		public IWeakEvent IdTrigger {
			get { return Triggers["Id"]; }
		}

		public ActionPage() {

		}
	}
}
