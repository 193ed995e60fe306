/*
 * Keeps four recent-storage lists, one each for open, create, copy and move, and saves them to and
 * restores them from one XML string. Each list is a StorageHistory built with MAX_HISTORY_COUNT,
 * which is 7. The add and remove methods choose a list by operation type through GetHistoryObject.
 * ToXMLString writes a History root with Opened, Created, Copied and Moved children holding Item
 * elements with Path and Name attributes, and FromXML reads that same shape into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ZentaNia.Elements;
using ZentaNia.Core;

namespace ZentaNia.Storage
{
    public class PPStorageHistories
    {
        public StorageHistory Opened { get { return _opened; } }
        public StorageHistory Created { get { return _created; } }
        public StorageHistory Copied { get { return _copied; } }
        public StorageHistory Moved { get { return _moved; } }

        private static readonly int MAX_HISTORY_COUNT = 7;

        private StorageHistory _opened = new StorageHistory(MAX_HISTORY_COUNT);
        private StorageHistory _created = new StorageHistory(MAX_HISTORY_COUNT);
        private StorageHistory _copied = new StorageHistory(MAX_HISTORY_COUNT);
        private StorageHistory _moved = new StorageHistory(MAX_HISTORY_COUNT);

        public PPStorageHistories()
        {
        }

        /// <summary>
        /// Any StorageOperationType other than these four yields null, so AddItem, RemoveItem and
        /// AddRange expect one of the four.
        /// </summary>
        public StorageHistory GetHistoryObject(StorageOperationType type)
        {
            switch (type)
            {
                case StorageOperationType.Open:
                    return _opened;
                case StorageOperationType.Create:
                    return _created;
                case StorageOperationType.Copy:
                    return _copied;
                case StorageOperationType.Move:
                    return _moved;
            }
            return null;
        }

        // Restore from XML
        private void RestoreHistoryFromXML(string historyXML)
        {
            // Requires a non-empty string whose root is History with exactly four child elements;
            // the children are then looked up by name one at a time.
            Contract.IsFalse(String.IsNullOrEmpty(historyXML));
            XElement xe = XElement.Parse(historyXML);
            Verify.IsNotNull(xe);
            Verify.IsTrue(xe.Name == HISTORY_TAG);
            Verify.IsTrue(xe.Elements().Count() == 4);

            // Items are appended to the lists, which are still empty here because FromXML calls
            // this only on a newly built instance.
            _opened.AddRange(GetItemsFromXML(xe.Element(HISTORY_OPENED_TAG)));
            _created.AddRange(GetItemsFromXML(xe.Element(HISTORY_CREATED_TAG)));
            _copied.AddRange(GetItemsFromXML(xe.Element(HISTORY_COPIED_TAG)));
            _moved.AddRange(GetItemsFromXML(xe.Element(HISTORY_MOVED_TAG)));
        }

        public static PPStorageHistories FromXML(string xmlstring)
        {
            PPStorageHistories histories = new PPStorageHistories();
            histories.RestoreHistoryFromXML(xmlstring);
            return histories;
        }

        // XML serialization 
        private static readonly string HISTORY_TAG = "History";
        private static readonly string HISTORY_OPENED_TAG = "Opened";
        private static readonly string HISTORY_CREATED_TAG = "Created";
        private static readonly string HISTORY_COPIED_TAG = "Copied";
        private static readonly string HISTORY_MOVED_TAG = "Moved";
        private static readonly string HISTORY_ITEM_TAG = "Item";
        private static readonly string HISTORY_PATH_TAG = "Path";
        private static readonly string HISTORY_NAME_TAG = "Name";
        public string ToXMLString()
        {
            // XElement enumerates each GetHistoryXML query while it is being built, so the string
            // captures the lists as they are now, with items in list order.
            var XMLRoot = new XElement(HISTORY_TAG,
                new XElement(HISTORY_OPENED_TAG, GetHistoryXML(_opened)),
                new XElement(HISTORY_CREATED_TAG, GetHistoryXML(_created)),
                new XElement(HISTORY_COPIED_TAG, GetHistoryXML(_copied)),
                new XElement(HISTORY_MOVED_TAG, GetHistoryXML(_moved))
            );
            return XMLRoot.ToString();
        }

        // Add operations
        public void AddItem(StorageOperationType type, StorageHistoryItem item)
        {
            GetHistoryObject(type).AddItem(item);
        }

        public void RemoveItem(StorageOperationType type, StorageHistoryItem item)
        {
            GetHistoryObject(type).RemoveItem(item);
        }

        public void AddRange(StorageOperationType type, IEnumerable<StorageHistoryItem> items)
        {
            GetHistoryObject(type).AddRange(items);
        }

        // Private methods
        private IEnumerable<XElement> GetHistoryXML(StorageHistory history)
        {
            return
                        from i in history.Items
                        select new XElement(HISTORY_ITEM_TAG,
                           new XAttribute(HISTORY_PATH_TAG, i.Path),
                           new XAttribute(HISTORY_NAME_TAG, i.Name)
                        );
        }

        private IEnumerable<StorageHistoryItem> GetItemsFromXML(XElement history)
        {
            // Takes every child element whatever its name, and reads Value from both Path and
            // Name, so each element must carry both attributes.
            return from e in history.Elements()
                   select new StorageHistoryItem(e.Attribute(HISTORY_PATH_TAG).Value,
                       e.Attribute(HISTORY_NAME_TAG).Value
                   );
        }
    }
}
