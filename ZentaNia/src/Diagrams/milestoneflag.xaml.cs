/*
 * Draws a milestone flag whose image and tail colour follow the State dependency property. Setting
 * State runs OnStateChanged, which calls UpdateIcon to pick a brush for Tail and an image from the
 * control's own Resources for Flag. Icon then reads back whatever Flag shows. WPF does not run the
 * change callback for the default value Future, so until State changes or UpdateIcon is called,
 * Flag shows whatever the markup gave it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZentaNia.Model;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace ZentaNia.Diagrams
{
    public partial class MilestoneFlag : System.Windows.Controls.UserControl
    {
        Milestone _calMilestone; //current reference
        /// <summary>
        /// The default is Future, and the callback fires only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(
            "State", typeof(MilestoneStates), typeof(MilestoneFlag),
            new PropertyMetadata(MilestoneStates.Future, OnStateChanged));

        public MilestoneStates State
        {
            get { return (MilestoneStates)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        /// <summary>
        /// Set by the one-argument constructor and left null by the parameterless one; the drawing
        /// code never reads it.
        /// </summary>
        public Milestone BaseMilestone
        {
            get { return _calMilestone; }
            set { _calMilestone = value; }
        }

        /// <summary>
        /// Null when Flag.Source is not a BitmapImage.
        /// </summary>
        public BitmapImage Icon { get { return Flag.Source as BitmapImage; } }

        public TextBlock ToolTipText
        {
            get
            {
                // The key joins the type name with the state name: for example, "Milestone" and
                // Missed give "MilestoneMissed", which goes to App.RString.
                String msg = typeof(Milestone).Name + State.ToString();
                return new TextBlock(new Run(App.RString(msg)));
            }
        }

        private static void OnStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MilestoneFlag).UpdateIcon();
        }

        public MilestoneFlag()
        {
            InitializeComponent();
        }

        public MilestoneFlag(Milestone milestone)
        {
            InitializeComponent();
            BaseMilestone = milestone;
        }

        /// <summary>
        /// Each state sets Tail and Flag together and returns the image it just set. Resources here
        /// is only this control's own dictionary, so a missing or non-bitmap entry leaves Flag
        /// empty and returns null.
        /// </summary>
        public BitmapImage UpdateIcon()
        {
            switch (State)
            {
                case MilestoneStates.Ok:
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4A9100"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_Green"] as BitmapImage);

                case MilestoneStates.BehindSchedule:
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#DD1E28"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_RedGreen"] as BitmapImage);

                case MilestoneStates.Future:
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#999999"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_Gray"] as BitmapImage);

                // Problems keeps the grey tail of Future and differs only in its image.
                case MilestoneStates.Problems:
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#999999"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_GrayProblem"] as BitmapImage);

                case MilestoneStates.Missed:
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#DD1E28"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_Red"] as BitmapImage);

                default: //Future
                    Tail.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#999999"));
                    return (BitmapImage)(Flag.Source = Resources["Milestone_Gray"] as BitmapImage);
            }
        }
    }
}
