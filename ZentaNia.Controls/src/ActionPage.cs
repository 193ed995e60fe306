/*
 * Describes one page as a bindable record of title, id, tag, a ready element or a template with a
 * binding path. Each setter ignores an unchanged value and otherwise passes its property name to
 * Modified, and each trigger getter looks up Triggers by one of those same names.
 */
using System.Windows;
using System.Windows.Markup;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Controls {
	/// <summary>
	/// Markup nested inside the page element is assigned to Content, which the view shows in
	/// preference to the template.
	/// </summary>
	[ContentProperty("Content")]
	public class ActionPage : NotifyPropertyChanged {

		private string _Title;
		private string _ContentBinding;
		private DataTemplate _ContentTemplate;
		private object _Tag;
		private object _Content;
		private string _Id;

		public string Title {
			get { return _Title; }
			set {
				// Strings compare by value here, so assigning an equal title skips Modified.
				if (_Title == value) return;
				_Title = value;
				Modified("Title");
			}
		}

		/// <summary>
		/// The name the page markup gives the title.
		/// </summary>
		public string Header {
			// Header has no field or notification of its own; setting it goes through Title, so
			// the name passed on is "Title".
			get { return Title; }
			set { Title = value; }
		}

		/// <summary>
		/// An element nested in the page markup; shown instead of the ContentTemplate control.
		/// </summary>
		public object Content {
			get { return _Content; }
			set {
				// Objects compare by reference here, so only a different instance reaches
				// Modified.
				if (_Content == value) return;
				_Content = value;
				Modified("Content");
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

		public IWeakEvent ContentBindingTrigger {
			// The key is "ContentBindingPath", the name the ContentBindingPath setter passes to
			// Modified.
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
