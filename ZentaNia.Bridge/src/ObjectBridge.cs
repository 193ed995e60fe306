/*
 * Binds a model item (Target) to its stored object (Source) and moves property values between
 * them. The constructor subscribes to the target's LoadMe, SaveMe and PropertyChanged events.
 * PropertyChanged collects the names of edited properties. SaveMe creates a source for a new
 * target through the factory, runs the registered savers for the edited names, then calls the
 * subclass's SaveProperties. AttachTo and LoadMe both reload from the source, and the edit set is
 * cleared after every load and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Model;



namespace ZentaNia.Bridge
{
    internal abstract class ObjectBridge<TM, TV>
        where TM : ObjectModelItem
        where TV : IStoredObject , IHasProperties
    {
        private Func<TV> _objectFactory;
        /// <summary>
        /// Property names edited since the last load or save; the set collapses repeated
        /// notifications into one entry.
        /// </summary>
        private HashSet<string> _changedProperties = new HashSet<string>();


        protected ObjectBridge(TM obj, Func<TV> factory, IModelBridge bridge)
        {
            Contract.IsNotNull(obj);
            Contract.IsNotNull(factory);
            Contract.IsNotNull(bridge);

            this.Target = obj;
            this._objectFactory = factory;
            this.Bridge = bridge;
            this.Target.LoadMe += MyObject_LoadMe;
            this.Target.SaveMe += MyObject_SaveMe;
            this.Target.PropertyChanged += Target_PropertyChanged;
        }
        public IModelBridge Bridge { get; private set; }
        public TM Target { get; private set; }
        public TV Source { get; private set; }
        public IModel SelectedModel
        {
            get
            {
                return this.Bridge.Storage.Modeling.Current;
            }
        }
        public void AttachTo(TV lw)
        {
            // A bridge can be attached only once, before it has any source.
            Verify.IsNull(this.Source);
            Verify.IsNotNull(this.Target);

            Source = lw;
            // The target keeps the source's ID so that it can be matched back to its stored object
            // later.
            Target.ObjectID = Source.ID;
            Verify.IsNotNull(SelectedModel);
            ReadFromSource();
        }


        private void ReadFromSource()
        {
            ReloadProperties();
            // Cleared after reloading so values just read are not treated as pending edits.
            _changedProperties.Clear();

        }

        private void SaveToSource()
        {
            Trace.WriteLine("Saving properties for " + this.Target.ToString());
            // Per-property savers run before the subclass's bulk SaveProperties.
            SaveNamedProperties();
            SaveProperties();
            _changedProperties.Clear();
        }
        protected Dictionary<string, Action> _saveMethods = new Dictionary<string, Action>();

        protected void RegisterSaver(string PropertyName, Action saver)
        {
            // Dictionary.Add throws on a duplicate name, so each property can have only one saver.
            this._saveMethods.Add(PropertyName, saver);
        }
        void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name is ignored rather than recorded.
            if(!string.IsNullOrEmpty(e.PropertyName))
            {
                this._changedProperties.Add(e.PropertyName);
            }
        }
        void MyObject_SaveMe(object sender, EventArgs e)
        {

            // On the first save of a new target, a source is created and its ID is copied to the
            // target.
            if (Target.IsNew)
            {
                Verify.IsNull(Source);
                Source = _objectFactory();
                Target.ObjectID = Source.ID;
            }
            SaveToSource();

        }
        private void SaveNamedProperties()
        {

            // Joins edited names with registered savers. Edited names without a saver, and savers
            // whose property was not edited, are both skipped.
            var saveThis = from prop in _changedProperties
                           join kvp in _saveMethods on prop equals kvp.Key
                           select kvp.Value
                           ;
            foreach( var s in saveThis)
            {
                s();
            }



        }
        void MyObject_LoadMe(object sender, EventArgs e)
        {
            ReadFromSource();
        }

        protected abstract void ReloadProperties();
        protected abstract void SaveProperties();

        protected CalendarSaver CreateCalendarSaver(Func<TV, ICalendar> accessor)
        {
            // The host reads the overload tag and calendar through this bridge's current Target
            // and Source.
            return new CalendarSaver(new CalendarHost<TM, TV>(this, accessor));
        }
    }
}
