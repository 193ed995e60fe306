/*
 * Base for every database item: it keeps an unsaved-changes flag, hands loading, saving and
 * undoing to handlers of its events, and gives each instance an in-memory Guid. The constructor
 * adds a receiver to Triggers.anyChange, and any notification whose property name is not IsChanged
 * sets IsChanged to true. SaveChanges validates, runs the subclass Save inside a model
 * transaction, and then clears the flag. UndoChanges raises UndoMe, reloads through LoadMe and
 * clears the flag. An edit scope raises one blank-named change when it is disposed, which marks
 * the item as changed.
 */
using System;
using System.ComponentModel;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Elements;

namespace ZentaNia.Model
{
    //abstract class describes any item of DB
    public abstract class ModelItem: NotifyPropertyChanged, IIdentifiable
    {
        public abstract string Name { get; set; }

        #region Actions
        /// <summary>
        /// Set only by the constructor; SaveChanges opens its transaction through it, so it must
        /// not be null when saving.
        /// </summary>
        public ProjectsDataModel Model { get; private set; }

        /// <summary>
        /// The handlers of these three events do the actual persistence; with no subscriber, Read,
        /// Write and UndoChanges' event step do nothing.
        /// </summary>
        public event EventHandler LoadMe;
        public event EventHandler SaveMe;
        public event EventHandler UndoMe;

        protected void Read()
        {
            if (LoadMe != null)
            {
                LoadMe(this, EventArgs.Empty);
            }
        }

        protected void Write()
        {
            if (SaveMe != null)
            {
                SaveMe(this, EventArgs.Empty);
            }
        }

        protected abstract void Save();

        /// <summary>
        /// Same as SaveChanges, but a failed validation becomes an OperationFailedException that
        /// carries the FailMessage.
        /// </summary>
        public void SilentSaveChanges()
        {
            FailMessage f;
            if (! SaveChanges(out f))
                throw new OperationFailedException(f);
        }
        public bool SaveChanges(out FailMessage err)
        {
            // On failed validation no transaction is opened and IsChanged keeps its value.
            if (!ValidateBeforeSave(out err))
                return false;
            // If an outer transaction is already open, disposing this one only lowers the nesting
            // depth, and commit events wait for the outermost one.
            using (Model.NewTransaction())
            {
                Save();
            }
            // The flag is cleared after the transaction block; raising "IsChanged" here does not
            // set the flag again, because the receiver skips that name.
            ResetModified();
            return true;
        }

        /// <summary>
        /// The default accepts every save; overrides return false and fill err to block it.
        /// </summary>
        protected virtual bool ValidateBeforeSave(out FailMessage err)
        {
            err = null;
            return true;
        } 


        public virtual void UndoChanges()
        {
            if (UndoMe != null)
            {
                UndoMe(this, EventArgs.Empty);
            }
            // The reload runs before ResetModified, so property changes made by the LoadMe
            // handlers do not leave the item marked as modified.
            Read();
            ResetModified();
        }
        #endregion

        #region modification
        private bool _IsModified;
        public bool IsChanged
        {
            get { return _IsModified; }
            private set
            {
                // It notifies only on a real change; the receiver in the constructor ignores this
                // name, so the notification cannot loop back into the setter.
                if (_IsModified != value)
                {
                    _IsModified = value;
                    Modified("IsChanged");
                }
            }
        }

        internal void ResetModified()
        {
            IsChanged = false;
        }
        #endregion

        #region edit scope
        /// <summary>
        /// Dispose(true) calls Modified with an empty name, which the receiver treats as a change
        /// and so sets IsChanged; the finalizer path passes false and does nothing. _t is never
        /// cleared, so each Dispose call raises again.
        /// </summary>
        sealed class EditScope : IDisposable
        {
            ModelItem _t;
            public EditScope(ModelItem target)
            {
                _t = target;
            }

            ~EditScope()
            {
                Dispose(false);
            }

            void Dispose(bool bDisposing)
            {
                if (bDisposing && _t != null)
                {
                    _t.Modified(string.Empty);
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        public IDisposable OpenEditScope()
        {
            return new EditScope(this);
        }
        #endregion

        #region Modify flags handling

        /// <summary>
        /// The receiver is held in a readonly field so it lives as long as the item.
        /// </summary>
        private readonly EventReceiver _ModifiedReceiver;
        protected ModelItem(ProjectsDataModel mdl)
        {
            // This runs before the receiver is added, so the first "InstanceID" notification does
            // not mark a new item as changed; a later InstanceID assignment does.
            InstanceID = Guid.NewGuid();

            Model = mdl;

            _ModifiedReceiver = new EventReceiver<PropertyChangedEventArgs>
                ((x, y) =>
                     {
                         if (y.PropertyName != "IsChanged")
                         {
                             IsChanged = true;
                         }
                     });
            Triggers.anyChange.AddReceiver(_ModifiedReceiver);
        }


        #endregion

        public abstract string ID { get; }

        #region in-memory ID
        private Guid _InstanceID;

        public Guid InstanceID
        {
            get { return _InstanceID; }
            set
            {
                if (_InstanceID != value)
                {
                    _InstanceID = value;
                    Modified("InstanceID");
                }
            }
        }

        /// <summary>
        /// Exposes the trigger keyed by the same name that the InstanceID setter raises.
        /// </summary>
        public IWeakEvent InstanceIDTrigger
        {
            get { return Triggers["InstanceID"]; }
        }

        #endregion

        #region PPM2 identification emulation
        public string sessionID
        {
            // Guid text in its default hyphenated form, 36 characters.
            get { return InstanceID.ToString(); }
        }

        public string persistID
        {
            get { return ID; }
        }
        
        #endregion



        public abstract object Accept(IModelItemVisitor visitor);
        public abstract string DefaultName { get;}
    }
}
