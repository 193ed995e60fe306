/*
 * Turns a worker's contact dictionary into one editable binding per supported contact kind for WPF
 * data binding. Each ContactBinding reads and writes its key directly in the shared dictionary.
 * Its ContactType optionally reformats values when they are stored and builds a link target when
 * shown. The supported kinds and their order come from one static list.
 */
using System;
using System.Collections.Generic;
using ExternalProjectImporter;
using System.Linq;

namespace ZentaNia.Views
{
    public class ContactBinding {
        public IDictionary<string, string> Target { get; set; }
        public ContactType ContactType { get; set; }
        public string Value {
            get {
                string res = null;
                // A missing key reads as an empty string rather than null.
                if (Target.TryGetValue(ContactType.Key, out res))
                    return res;
                else
                    return String.Empty;
            }
            set {
                // The old entry is removed first so that Add cannot fail on a duplicate key; a
                // null or empty value therefore simply deletes the contact.
                Target.Remove(ContactType.Key);
                if (!String.IsNullOrEmpty(value)) {
                    Target.Add(ContactType.Key, FormatValue(value));
                }
            }
        }
        private string FormatValue(string value) {
            if (this.ContactType.SetFormatter != null)
                return this.ContactType.SetFormatter(value);
            return value;
        }
        /// <summary>
        /// Null for kinds that are not links; for email, "a@b" becomes "mailto:a@b".
        /// </summary>
        public string Uri {
            get {
                if (!ContactType.AsLink) return null;
                if (ContactType.UriFormatter != null)
                    return ContactType.UriFormatter(Value);
                return Value;
            }
        }
    }
    public class ContactType {
        /// <summary>
        /// The display title is looked up by the contact key through App.RString.
        /// </summary>
        public string Title { get { return App.RString(this.Key); } }
        public string Key {get;set;}
        public bool AsLink { get; set; }
        public Func<string, string> SetFormatter { get; internal set; }
        public Func<string, string> UriFormatter { get; internal set; }
    }
    public class ContactsConverter: System.Windows.Data.IValueConverter{
        /// <summary>
        /// This static list is shared by all converters, and its order is the order of the bindings
        /// returned.
        /// </summary>
        private static List<ContactType> _SupportedTypes = new List<ContactType>() {
            new ContactType() {Key = ContactTags.email.ToString(), AsLink = true, UriFormatter =(MailFormatter)},
            new ContactType() {Key = ContactTags.www.ToString(), AsLink = true, SetFormatter = FormatWWW},
            new ContactType() {Key = ContactTags.skype.ToString()},
            new ContactType() {Key = ContactTags.icq.ToString()},
            new ContactType() {Key = ContactTags.googleTalk.ToString()},
            new ContactType() {Key = ContactTags.mSNMessengerAddress.ToString()},
            new ContactType() {Key = ContactTags.yahooMessanger.ToString()},
        };

        private static string FormatWWW(string value) {
            if (!value.ToLower().StartsWith("http://") && !value.ToLower().StartsWith("https://"))
                return "http://" + value;
            return value;
        }
        private static string MailFormatter(string address) {
            return "mailto:"+address;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) return null;
            // A non-null value that is not a string dictionary throws InvalidCastException here.
            IDictionary<string, string> workerContacts = (IDictionary<string, string>) value;
            return CreateContactsBindings(workerContacts);
        }

        public static IEnumerable<ContactBinding> CreateContactsBindings(IDictionary<string, string>workerContacts) {
            // The Select is lazy, so new bindings are created on each enumeration, all writing
            // into the same dictionary.
            return _SupportedTypes.Select(ct => new ContactBinding() {ContactType = ct, Target = workerContacts});

        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
