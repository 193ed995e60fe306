/*
 * Base for items stored as database objects; a non-empty ObjectID marks one as persisted, and an
 * empty one as new. Save hands the write to the SaveMe handlers and, if the item was new
 * beforehand, announces IsNew, IsExisting and ID, since writing may assign ObjectID. Undoing a new
 * item removes it from the model instead of reloading it.
 */
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public abstract class ObjectModelItem : ModelItem
    {
        #region object ID
        private string _oid;
        //each object instance should be created in transaction.
        public string ObjectID
        {
            get
            {
                return _oid;
            }
            set
            {
                // Only one non-empty assignment is accepted; a second assignment fails the first
                // check.
                Verify.IsNullOrEmpty(_oid);
                Contract.IsNotEmpty(value);
                _oid = value;
            }
        }
        #endregion
        #region ModelItem members

        protected ObjectModelItem(ProjectsDataModel m) : base(m) { }

        protected override void Save()
        {
            // Captured before Write, because writing may set ObjectID and flip IsNew.
            var bWMode = IsNew;
            Write();
            if (bWMode)
            {
                Modified("IsNew");
                Modified("IsExisting");
                Modified("ID");
            }
        }

        public override void UndoChanges()
        {
            if (IsNew )
            {
                Model.Remove(this);
            }
            else
            {
                base.UndoChanges();
            }
        }
        #endregion

        public bool IsNew
        {
            get { return string.IsNullOrEmpty(ObjectID); }
        }

        public bool IsExisting
        {
            get { return !string.IsNullOrEmpty(ObjectID); }
        }

        public override string ID
        {
            // Before the item is saved, this falls back to a placeholder such as "New:" followed
            // by the hash code.
            get { return Strings.OrIfEmpty(ObjectID, "New:" + GetHashCode()); }
        }
    }
}
