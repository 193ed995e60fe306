/*
 * An observable object for the Core tests: a name, a value and a key object. Its setters, and
 * Touch for any name, raise Modified, and Watch passes an object to RegisterChild. The constructor
 * writes the fields directly, so building an item raises no change.
 */
using ZentaNia.Core;

namespace ZentaNia.Tests.Core
{
    /// <summary>An observable object for the Core tests: a name, a value and a key object.</summary>
    internal class TestItem : NotifyPropertyChanged
    {
        private string _name;
        private int _value;

        public TestItem(string name = null, int value = 0, object key = null)
        {
            _name = name;
            _value = value;
            Key = key;
        }

        public object Key { get; private set; }

        public string Name
        {
            get { return _name; }
            // Raises Modified on every set, even when the value does not change.
            set { _name = value; Modified("Name"); }
        }

        public int Value
        {
            get { return _value; }
            set { _value = value; Modified("Value"); }
        }

        /// <summary>
        /// Lets tests raise Modified for any name, including empty.
        /// </summary>
        public void Touch(string propertyName)
        {
            Modified(propertyName);
        }

        /// <summary>
        /// Exposes RegisterChild, so a change in the child fires anyChange on this item.
        /// </summary>
        public void Watch(object child)
        {
            RegisterChild(child);
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
