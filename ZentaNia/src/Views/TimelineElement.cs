/*
 * Holds one node of the timeline tree: its titles, its days range, its child nodes, and two
 * change-notifying states. One state is the hidden span, which is spread over the children. The
 * other is a shadowed flag exposed through a weak event trigger.
 */
using System;
using System.Collections.Generic;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Views
{
    public class TimelineElement : NotifyPropertyChanged
    {
        private Boolean _IsShadowed;

        private TimeSpan _hidden = TimeSpan.Zero;

        public TimelineElement()
        {
            // The field already defaults to false, so the setter's equality check means this
            // raises no notification.
            IsShadowed = false;
        }

        public String LeftTitle
        {
            get;
            set;
        }

        public String RightTitle
        {
            get;
            set;
        }
        
        public DaysRange Range
        {
            get;
            set;
        }

        public IEnumerable<TimelineElement> Children
        {
            get;
            set;
        }

        public TimeSpan HiddenPart
        {
            get
            {
                return _hidden;
            }
            set
            {
                // The early return stops repeated notifications and needless pushes down the tree
                // when the value is set again.
                if (_hidden == value)
                {
                    return;
                }

                _hidden = value;

                Modified("HiddenPart");

                // Hands the hidden span to the children in order, each taking at most its own
                // range length; e.g. 10 hidden days over two 7-day children gives 7 and 3. Each
                // child's setter repeats this for its own children.
                if (Children != null)
                {
                    var maxHidden = _hidden;

                    foreach (var el in Children)
                    {
                        // Once the span is used up, later children that still hold a positive
                        // hidden part are reset to zero.
                        if (maxHidden <= TimeSpan.Zero)
                        {
                            if (el.HiddenPart > TimeSpan.Zero)
                            {
                                el.HiddenPart = TimeSpan.Zero;
                            }
                        }
                        else
                        {
                            var ts = TimeSpan.FromDays(Math.Min(maxHidden.TotalDays, el.Range.Length));

                            el.HiddenPart = ts;
                            maxHidden -= ts;
                        }
                    }
                }
            }
        }

        public Boolean ShowLeft
        {
            get;
            set;
        }

        public Boolean ShowRight
        {
            get;
            set;
        }

        public Boolean IsShadowed
        {
            get
            {
                return _IsShadowed;
            }
            set
            {
                if (_IsShadowed != value)
                {
                    _IsShadowed = value;
                    Modified("IsShadowed");
                }
            }
        }

        public IWeakEvent IsShadowedTrigger => Triggers["IsShadowed"];
    }
}
