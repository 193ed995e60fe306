/*
 * Shows a home grid of ActionPage entries and slides to a separate actions grid when one is
 * picked. Picking sets ActivePage, and the change callback then either fills the actions area and
 * plays the GotoActions storyboard, or, on null, plays GotoHome. The ActivePageChanged routed
 * event bubbles afterwards in both cases. Both storyboards have their slide offsets rewritten from
 * the current layout width on every switch.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZentaNia.Core;

namespace ZentaNia.Controls {
	public partial class ActionPagesView : UserControl {

		/// <summary>
		/// Bubbles, so ancestors of the view can react to page switches.
		/// </summary>
		public static readonly RoutedEvent ActivePageChangedEvent =
			EventManager.RegisterRoutedEvent("ActivePageChanged", RoutingStrategy.Bubble,
											 typeof(RoutedEventHandler), typeof(ActionPagesView));

		public static readonly DependencyProperty GoHomeTextProperty =
			DependencyProperty.Register("GoHomeText", typeof(string), typeof(ActionPagesView),
				new PropertyMetadata());
			
		public static readonly DependencyProperty ActivePageProperty =
			DependencyProperty.Register("ActivePage", typeof(ActionPage), typeof(ActionPagesView),
			                            new PropertyMetadata(OnActivePageChanged));

		public static readonly DependencyProperty CaptionProperty =
			DependencyProperty.Register("Caption", typeof (string), typeof (ActionPagesView),
			                            new PropertyMetadata("What would you like to do now?"));


		private static void RaiseActivePageChanged(ActionPagesView pagesView) {
			pagesView.RaiseEvent(new RoutedEventArgs(ActionPagesView.ActivePageChangedEvent));
		}

		public event RoutedEventHandler ActivePageChanged {
			add { AddHandler(ActionPagesView.ActivePageChangedEvent, value); }
			remove { RemoveHandler(ActionPagesView.ActivePageChangedEvent, value); }
		}

		public string GoHomeText {
			get { return (string)GetValue(GoHomeTextProperty); }
			set { SetValue(GoHomeTextProperty, value); }
		}

		private static void OnActivePageChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			// The property is registered only on ActionPagesView, so the cast holds here.
			var control = obj as ActionPagesView;
			// reset
			if (e.NewValue == null) {
				control.GoToStartPage();
			} else {
				control.ActivatePage();	
			}
			// Raised after the storyboard has been started, including when the page is cleared to
			// null.
			RaiseActivePageChanged(control);
		}

		public ActionPage ActivePage {
			get { return (ActionPage) GetValue(ActivePageProperty); }
			set { SetValue(ActivePageProperty, value); }
		}

		public string Caption {
			get { return (string) GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}

		private ObservableCollection<ActionPage> _pages =
			new ObservableCollection<ActionPage>();

		public ObservableCollection<ActionPage> Pages {
			get { return _pages; }
		}

		public ActionPagesView() {
			_pages.CollectionChanged += _pages_CollectionChanged;
			InitializeComponent();
		}

		private void mycontrol_Loaded(object sender, RoutedEventArgs e) {
			// Hidden on load so only the home grid shows before any page is picked.
			ActionsPageGrid.Visibility = Visibility.Hidden;
		}

		void _pages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			
		}

		void TextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			// Each TextBox carries its page in Tag; picking the page that is already active is not
			// a change, so the callback does not run again.
			var page = (sender as TextBox).Tag as ActionPage;
			ActivePage = page;
		}

		void Gohome_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			// Null sends the change callback to GoToStartPage.
			ActivePage = null;
		}

		private void ActivatePage() {
			var go = TryFindResource("GotoActions") as Storyboard;
			var actualWidth = LayoutRoot.ActualWidth;
			// Offsets come from the current width so a resized view still slides fully: at width
			// 800 the home grid ends at -800 and the actions grid starts at 800.
			var anims = go.Children.OfType<DoubleAnimationUsingKeyFrames>().ToList();

			var hpAnim = anims.First(an => Storyboard.GetTargetName(an) == HomepageGrid.Name);
			hpAnim.KeyFrames[1].Value = -actualWidth;

			var apAnim = anims.First(an => Storyboard.GetTargetName(an) == ActionsPageGrid.Name);
			apAnim.KeyFrames[0].Value = actualWidth;

			var cc = new ContentControl {
				ContentTemplate = ActivePage.ContentTemplate
			};
			if (!string.IsNullOrEmpty(ActivePage.ContentBindingPath)) {
				// With no source set, the path resolves against the DataContext the control
				// inherits once placed in ActionContentHolder.
				cc.SetBinding(ContentControl.ContentProperty, new Binding(ActivePage.ContentBindingPath));
			}

			// A Content that is not a UIElement, such as a string, falls back to the template
			// control.
			ActionContentHolder.Child = ActivePage.Content as UIElement ?? cc;
			PageTitle.Text = ActivePage.Title;
			go.Begin(this, false);
		}

		private void GoToStartPage() {

			var go = TryFindResource("GotoHome") as Storyboard;
			var actualWidth = LayoutRoot.ActualWidth;
			var anims = go.Children.OfType<DoubleAnimationUsingKeyFrames>().ToList();

			var hpAnim = anims.First(an => Storyboard.GetTargetName(an) == HomepageGrid.Name);
			// Mirrors ActivatePage: at width 800 the home grid starts at -800 and the actions grid
			// ends at 800, so both slide right.
			hpAnim.KeyFrames[0].Value = -actualWidth;

			var apAnim = anims.First(an => Storyboard.GetTargetName(an) == ActionsPageGrid.Name);
			apAnim.KeyFrames[1].Value = actualWidth;

			go.Begin(this);
		}
	}
}
