/*
 * Builds display lists of named properties that rebuild themselves when a watched object changes.
 * An ObjectPropertyValue holds either a plain value or a link's text and address, optionally with
 * an icon and tooltip. An ObjectProperty groups such values under an ID. ObjectPropertySet fills
 * itself through a caller-supplied reload action and reruns that action on the target's anyChange
 * trigger.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Bind
{
    public class ObjectPropertyValue
    {
        public ObjectPropertyValue(object v)
        {
            Value = v;
        }

        /// <summary>
        /// Link form: Value stays null, and IsReference becomes true only when uri is non-empty.
        /// </summary>
        public ObjectPropertyValue(string uriDisplayText, string uri)
        {
            UriDisplayText = uriDisplayText;
            Uri = uri;


        }

        public ObjectPropertyValue(object v, System.Windows.Media.Imaging.BitmapImage icon)
        {
            Value = v;
            Icon = icon;
        }

        public ObjectPropertyValue(string uriDisplayText, string uri, System.Windows.Media.Imaging.BitmapImage icon)
        {
            UriDisplayText = uriDisplayText;
            Uri = uri;
            Icon = icon;
        }

        public ObjectPropertyValue(object v, System.Windows.Controls.TextBlock toolTipText)
        {
            Value = v;
            ToolTipText = toolTipText;
        }

        public ObjectPropertyValue(object v, System.Windows.Media.Imaging.BitmapImage icon, System.Windows.Controls.TextBlock toolTipText)
        {
            Value = v;
            Icon = icon;
            ToolTipText = toolTipText;
        }

        public ObjectPropertyValue(string uriDisplayText, string uri, System.Windows.Media.Imaging.BitmapImage icon, System.Windows.Controls.TextBlock toolTipText)
        {
            UriDisplayText = uriDisplayText;
            Uri = uri;
            Icon = icon;
            ToolTipText = toolTipText;
        }

        public object Value { get; private set; }
        public string Uri { get; private set; }
        public string UriDisplayText { get; private set; }
        /// <summary>
        /// Depends on Uri alone, so objects made by the value-only constructors never count as
        /// references.
        /// </summary>
        public bool IsReference { get { return !string.IsNullOrEmpty(Uri); } }
        public System.Windows.Media.Imaging.BitmapImage Icon { get; set; }
        public System.Windows.Controls.TextBlock ToolTipText { get; set; }
    }

    public class ObjectProperty
    {
        public ObjectProperty(string n, string uriDisplayText, string uri)
            : this(n, new ObjectPropertyValue(uriDisplayText, uri).AsOne())
        {
        }

        public ObjectProperty(string n, object v)
            : this(n, new ObjectPropertyValue(v).AsOne())
        {
        }

        public ObjectProperty(string n, ObjectPropertyValue v)
            : this(n, v.AsOne())
        {
        }

        public ObjectProperty(object v)
            : this(null, new ObjectPropertyValue(v).AsOne())
        {
        }

        public ObjectProperty(string n, System.Collections.Generic.IEnumerable<ObjectPropertyValue> vals)
        {
            ID = n;
            // Copied to an array so later changes to the caller's sequence do not alter Values; a
            // null vals throws here.
            Values = vals.ToArray();
        }

        public string ID { get; private set; }
        public System.Collections.Generic.IEnumerable<ObjectPropertyValue> Values { get; private set; }
    }

    public sealed class ObjectPropertySet<T> : ObservableCollection<ObjectProperty> where T: NotifyPropertyChanged
    {
        /// <summary>
        /// Keeps the receiver registered on the target for the set's lifetime; when it fires, it
        /// clears the collection and then calls the reload action to refill it.
        /// </summary>
        EventReceiver _Reloader;

        public ObjectPropertySet(T target, Action<ObservableCollection<ObjectProperty>, T> reloadA)
        {
            _Reloader = new EventReceiver((x, y) =>
			{
				// Clearing first stops rows from the previous load from piling up, so the reload
				// action only has to add items.
				Clear();
				reloadA(this, target);
			});

			_Reloader.Ping(); // Initial load

            // With a null target, the set is loaded once with null passed to the reload action and
            // is never refreshed.
            if(target != null)
                target.Triggers.anyChange.AddReceiver(_Reloader);
        }
    }

}
