using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace ZentaNia.Core.Presentation
{
    /// <summary>Helpers over the visual tree, layout, focus and animations of WPF elements.</summary>
    public static class VisualTools
    {
        /// <summary>All visual descendants of the element, depth first.</summary>
        public static IEnumerable<DependencyObject> GetTree(this DependencyObject element)
        {
            var result = new List<DependencyObject>();
            AddChildren(element, result);
            return result;
        }

        static void AddChildren(DependencyObject element, List<DependencyObject> result)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                result.Add(child);
                AddChildren(child, result);
            }
        }

        /// <summary>The nearest ancestor of type T, or null.</summary>
        public static T GetAncestor<T>(this DependencyObject element) where T : DependencyObject
        {
            for (var parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                if (parent is T)
                    return (T)parent;
            }
            return null;
        }

        static DependencyObject GetParent(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }

        /// <summary>
        /// Lets the dispatcher do the pending work down to rendering, so that the element's layout
        /// and item containers are up to date when this returns.
        /// </summary>
        public static void Refresh(this UIElement element)
        {
            element.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
        }

        /// <summary>The descendant with that name, or null while it is not built.</summary>
        public static object FindChildByName(this FrameworkElement element, string name)
        {
            return element.GetTree().OfType<FrameworkElement>().FirstOrDefault(x => x.Name == name);
        }

        /// <summary>Removes the animations of the property and keeps the value they had reached.</summary>
        public static void CompleteAnimation(this UIElement element, DependencyProperty property)
        {
            var value = element.GetValue(property);
            element.BeginAnimation(property, null);
            element.SetValue(property, value);
        }

        static readonly ConditionalWeakTable<UIElement, Dictionary<DependencyProperty, AnimationClock>> _running =
            new ConditionalWeakTable<UIElement, Dictionary<DependencyProperty, AnimationClock>>();

        /// <summary>
        /// Animates the property with a new animation; when it ends the property keeps its final
        /// value and onCompleted runs. An animation that a later one replaced does neither.
        /// </summary>
        public static void SimpleAnimateWith(this UIElement element, DependencyProperty property,
            Func<AnimationTimeline> createAnimation, Action onCompleted)
        {
            var clock = createAnimation().CreateClock();
            var running = _running.GetOrCreateValue(element);
            running[property] = clock;
            clock.Completed += (x, y) =>
            {
                AnimationClock last;
                if (!running.TryGetValue(property, out last) || last != clock)
                    return;
                running.Remove(property);
                element.CompleteAnimation(property);
                if (onCompleted != null)
                    onCompleted();
            };
            element.ApplyAnimationClock(property, clock);
        }
    }
}
