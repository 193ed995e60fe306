/*
 * A WPF animation timeline that moves a DateTime property by scaling the tick span between its
 * start and end by the clock's progress. From and To are nullable dependency properties; where one
 * is unset, the origin or destination value supplied by the animation system takes its place.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace ZentaNia.Core.Presentation
{
    /// <summary>Animates a DateTime property from From to To (each defaulting to the base value).</summary>
    public class DateTimeAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty FromProperty =
            DependencyProperty.Register("From", typeof(DateTime?), typeof(DateTimeAnimation));

        public static readonly DependencyProperty ToProperty =
            DependencyProperty.Register("To", typeof(DateTime?), typeof(DateTimeAnimation));

        public DateTime? From
        {
            get { return (DateTime?)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }

        public DateTime? To
        {
            get { return (DateTime?)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        public override Type TargetPropertyType
        {
            get { return typeof(DateTime); }
        }

        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            var from = From ?? (DateTime)defaultOriginValue;
            var to = To ?? (DateTime)defaultDestinationValue;
            // A clock with no current progress yields the start value.
            var progress = animationClock.CurrentProgress ?? 0;
            // For example, from 00:00 to 10:00 at progress 0.25 gives 02:30. The long cast
            // truncates the scaled tick count toward zero.
            return from + TimeSpan.FromTicks((long)((to - from).Ticks * progress));
        }

        /// <summary>
        /// Freezable needs this to create copies of the timeline when it is cloned or frozen.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new DateTimeAnimation();
        }
    }
}
