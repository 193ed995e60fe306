/*
 * Implements a collapsible panel: clicking the header toggles IsHidden and plays a hide or show
 * storyboard on the content presenter. Header texts, foregrounds, brushes and icons come as
 * Show/Hide pairs of dependency properties. Presenter_Loaded must run before ShowHideContent,
 * because it caches the presenter and its two storyboards from the presenter's single event
 * trigger. Before each toggle the content's natural height is measured and published through
 * ContentHeight, which raises PropertyChanged.
 */
using System;
using System.Linq;
using ZentaNia.Controls;
using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ZentaNia.Controls
{
    public partial class GroupPanel : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty ShowHeaderTextProperty =
			DependencyProperty.Register(
				"ShowHeaderText",
				typeof(string),
				typeof(GroupPanel),
				new PropertyMetadata("Show"));

		public static readonly DependencyProperty HideHeaderTextProperty =
			DependencyProperty.Register(
				"HideHeaderText",
				typeof(string),
				typeof(GroupPanel),
				new PropertyMetadata("Hide"));

		public static readonly DependencyProperty HeaderForegroundProperty =
			DependencyProperty.Register(
				"HeaderForeground",
				typeof(Brush),
				typeof(GroupPanel),
				new PropertyMetadata(Brushes.Gray));
		
		public static readonly DependencyProperty HideHeaderForegroundProperty =
			DependencyProperty.Register(
				"HideHeaderForeground",
				typeof(Brush),
				typeof(GroupPanel),
				new PropertyMetadata(Brushes.Black));

		public static readonly DependencyProperty ShowHeaderBrushProperty =
			DependencyProperty.Register(
				"ShowHeaderBrush",
				typeof(Brush),
				typeof(GroupPanel),
				new PropertyMetadata(Brushes.White));

		public static readonly DependencyProperty HideHeaderBrushProperty =
			DependencyProperty.Register(
				"HideHeaderBrush",
				typeof(Brush),
				typeof(GroupPanel),
				new PropertyMetadata(Brushes.LightGray));

		/// <summary>
		/// Unlike the other header properties, the two icon brushes register no default and start
		/// null.
		/// </summary>
		public static readonly DependencyProperty ShowHeaderIconProperty =
			DependencyProperty.Register(
				"ShowHeaderIcon",
				typeof(Brush),
				typeof(GroupPanel));

		public static readonly DependencyProperty HideHeaderIconProperty =
			DependencyProperty.Register(
				"HideHeaderIcon",
				typeof(Brush),
				typeof(GroupPanel));

		public static readonly DependencyProperty IsHiddenProperty =
			DependencyProperty.Register(
				"IsHidden",
				typeof(bool),
				typeof(GroupPanel),
				new PropertyMetadata(
					false,
					OnIsHiddenChanged));

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void Modified(string propertyName)
		{
            // A null or empty name, or no subscriber, makes the call a no-op.
            if (string.IsNullOrEmpty(propertyName) || PropertyChanged == null) return;
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public Brush HideHeaderForeground
		{
			get { return (Brush)GetValue(HideHeaderForegroundProperty); }
			set { SetValue(HideHeaderForegroundProperty, value); }
		}

        public string ShowHeaderText
		{
            get { return (string)GetValue(ShowHeaderTextProperty); }
			set { SetValue(ShowHeaderTextProperty, value); }
		}

		public string HideHeaderText
		{
            get { return (string)GetValue(HideHeaderTextProperty); }
			set { SetValue(HideHeaderTextProperty, value); }
		}

        public Brush HeaderForeground
        {
            get { return (Brush)GetValue(HeaderForegroundProperty); }
            set { SetValue(HeaderForegroundProperty, value); }
        }

        public Brush ShowHeaderBrush
        {
            get { return (Brush)GetValue(ShowHeaderBrushProperty); }
            set { SetValue(ShowHeaderBrushProperty, value); }
        }

		public Brush HideHeaderBrush
		{
			get { return (Brush)GetValue(HideHeaderBrushProperty); }
			set { SetValue(HideHeaderBrushProperty, value); }
		}

		public Brush ShowHeaderIcon
		{
			get { return (Brush)GetValue(ShowHeaderIconProperty); }
			set { SetValue(ShowHeaderIconProperty, value); }
		}

		public Brush HideHeaderIcon
		{
			get { return (Brush)GetValue(HideHeaderIconProperty); }
			set { SetValue(HideHeaderIconProperty, value); }
		}
		
		public bool IsHidden
		{
			get { return (bool)GetValue(IsHiddenProperty); }
			set { SetValue(IsHiddenProperty, value); }
		}

		static void OnIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// Starts at 0 rather than null, and the setter raises PropertyChanged on every set, even
		/// for an unchanged value.
		/// </summary>
		double? _ContentHeight = 0;
		
		public double? ContentHeight
		{
			get
			{
				return _ContentHeight;
			}
			set
			{
				_ContentHeight = value;
				Modified("ContentHeight");
			}
		}

		public GroupPanel()
		{
			InitializeComponent();
		}

		void Presenter_Loaded(
			object sender,
			RoutedEventArgs e)
		{
			// Only the first Loaded event caches; later ones, such as after the panel is reloaded,
			// keep what was found the first time.
			if (_ContentPresenter == null)
			{
				_ContentPresenter = sender as ContentPresenter;

				// A panel that starts expanded shows its content at once instead of waiting for
				// the show storyboard.
				if (!IsHidden)
				{
					_ContentPresenter.Visibility = Visibility.Visible;
					_ContentPresenter.Refresh();
				}

				// Single requires the presenter to carry exactly one trigger and throws otherwise.
				var k = _ContentPresenter
					.Triggers
					.Select(a => a as EventTrigger)
					.Single();

				Contract.IsNotNull(k);

				var storyboards = k.Actions
					.OfType<BeginStoryboard>()
					.Select(a => a.Storyboard)
					.ToArray();

				Contract.AreEqual(2, storyboards.Length);

				// Order matters: the first BeginStoryboard action is taken as hide and the second
				// as show, so reordering them in markup swaps the behaviour.
				_HideContent = storyboards[0];
				_ShowContent = storyboards[1];
			}

			Contract.IsNotNull(_ContentPresenter);
			Contract.IsNotNull(_ShowContent);
			Contract.IsNotNull(_HideContent);
		}

		ContentPresenter _ContentPresenter { get; set; }
		Storyboard _ShowContent { get; set; }
		Storyboard _HideContent { get; set; }

		public void ShowHideContent()
		{
            Contract.IsNotNull(_ContentPresenter);
            Contract.IsNotNull(_ShowContent);
            Contract.IsNotNull(_HideContent);

			// Height is captured before IsHidden flips, while the content is still in its current
			// state.
			ContentHeight = GetContentHeight();

			IsHidden = !IsHidden;

			if (IsHidden)
			{
				// The presenter is passed to Begin as the containing object, so the storyboard's
				// targets are resolved against it.
				_HideContent.Begin(_ContentPresenter);
			}
			else
			{
				_ShowContent.Begin(_ContentPresenter);
			}
		}

        double GetContentHeight()
        {
			var presenter = _ContentPresenter.Content as FrameworkElement;
			// Content that is not a FrameworkElement, or no content at all, gives a height of 0.
			if (presenter == null) return 0;
			// Measuring with infinite space yields the content's natural height, independent of
			// the presenter's current size.
			presenter.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			presenter.UpdateLayout();
			var desiredHeight = presenter.DesiredSize.Height;
			// A desired height below double.Epsilon, such as 0 for content not yet laid out, falls
			// back to ActualHeight after Refresh.
			if (desiredHeight == double.NaN || desiredHeight < double.Epsilon)
			{
				presenter.Refresh();
				desiredHeight = presenter.ActualHeight;
			}
			return desiredHeight;
        }

		private void HeaderRect_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Any mouse button pressed on the header toggles the panel.
			ShowHideContent();
		}
	}
}
