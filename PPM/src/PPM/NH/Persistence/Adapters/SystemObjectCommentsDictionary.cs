/*
 * Exposes a system object's user comments as a dictionary from comment date to text. Every call
 * reads or changes the object's UserComments list directly, so the view always reflects that list.
 * Add and the indexer setter also save through the session and Remove(DateTime) deletes through
 * it, while Clear and Remove(KeyValuePair) change only the list. Lookups use SingleOrDefault, so
 * two comments with one date make them throw, and enumeration and CopyTo throw too, since they
 * build a Dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence.Adapters
{
    public class SystemObjectCommentsDictionary : IDictionary<DateTime, String>
    {
        private readonly SystemObject _systemObject;
        private readonly IPpmSession _session;

        public SystemObjectCommentsDictionary(SystemObject systemObject, IPpmSession session)
        {
            _systemObject = systemObject;
            _session = session;
        }

        #region ICollection and IDictionary implementations

        public IEnumerator<KeyValuePair<DateTime, string>> GetEnumerator()
        {
            // A new Dictionary is built on each call, so the enumeration is a snapshot and its
            // order need not follow the list.
            return _systemObject.UserComments.ToDictionary(x => x.CommentDate, y => y.Comment).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// No check for an existing date is made, so adding a second comment with a taken date
        /// stores it.
        /// </summary>
        public void Add(KeyValuePair<DateTime, string> item)
        {
            _session.Save(MakeNewComment(item));
        }

        /// <summary>
        /// Sets the owner and adds to the list but does not save; callers decide between Save and
        /// SaveOrUpdate.
        /// </summary>
        private UserComment MakeNewComment(KeyValuePair<DateTime, string> item)
        {
            var comment = new UserComment
                              {
                                  Comment = item.Value,
                                  CommentDate = item.Key,
                                  SystemObject = _systemObject,
                              };
            _systemObject.UserComments.Add(comment);
            return comment;
        }

        public void Clear()
        {
            _systemObject.UserComments.Clear();
        }

        public bool Contains(KeyValuePair<DateTime, string> item)
        {
            return _systemObject.UserComments.Where(x => x.CommentDate == item.Key && x.Comment == item.Value).Count() > 0;
        }

        public void CopyTo(KeyValuePair<DateTime, string>[] array, int arrayIndex)
        {
            // The cast is needed because Dictionary implements the pair-based CopyTo only
            // explicitly through ICollection.
            var collection = _systemObject.UserComments.ToDictionary(x => x.CommentDate, y => y.Comment) as IDictionary<DateTime, String>;
            collection.CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<DateTime, string> item)
        {
            // Both date and text must match, so a comment whose text differs is not removed.
            var comment = _systemObject.UserComments.Where(x => x.CommentDate == item.Key && x.Comment == item.Value).SingleOrDefault();
            if (comment == null) return false;
            return _systemObject.UserComments.Remove(comment);
        }

        public int Count
        {
            get { return _systemObject.UserComments.Count; }
        }

        public bool IsReadOnly
        {
            // Read-only state comes straight from the underlying list.
            get { return _systemObject.UserComments.IsReadOnly; }
        }

        public bool ContainsKey(DateTime key)
        {
            // Matching is on the exact DateTime value, including its time of day.
            return _systemObject.UserComments.Where(x => x.CommentDate == key).Count() > 0;
        }

        public void Add(DateTime key, string value)
        {
            Add(new KeyValuePair<DateTime, string>(key, value));
        }

        public bool Remove(DateTime key)
        {
            var comment = _systemObject.UserComments.Where(x => x.CommentDate == key).SingleOrDefault();
            if (comment == null) return false;
            _session.Delete(comment);
            return _systemObject.UserComments.Remove(comment);
        }

        public bool TryGetValue(DateTime key, out string value)
        {
            // The out parameter must be set on every path; a missing date yields an empty string
            // here, while the indexer returns null.
            value = string.Empty;
            UserComment comment = _systemObject.UserComments.Where(x => x.CommentDate == key).SingleOrDefault();
            if(comment == null) return false;
            value = comment.Comment;
            return true;
        }

        public string this[DateTime key]
        {
            get
            {
                var comment = _systemObject.UserComments.Where(x => x.CommentDate == key).SingleOrDefault();
                // A missing date returns null rather than throwing KeyNotFoundException.
                if (comment == null) return null;
                return comment.Comment;
            }
            set
            {
                // Upserts by date: an existing comment gets the new text, otherwise MakeNewComment
                // adds one. Setting this[d] = "a" and then this[d] = "b" creates one record and
                // then updates it, and SaveOrUpdate covers both cases.
                var comment = _systemObject.UserComments.Where(x => x.CommentDate == key).SingleOrDefault() ?? MakeNewComment(new KeyValuePair<DateTime, string>(key, value));
                comment.Comment = value;                
                _session.SaveOrUpdate(comment);
            }
        }

        public ICollection<DateTime> Keys
        {
            // Keys and Values return new lists, so changing them does not touch the comments.
            get { return _systemObject.UserComments.Select(x => x.CommentDate).ToList(); }
        }

        public ICollection<string> Values
        {
            get { return _systemObject.UserComments.Select(x => x.Comment).ToList(); }
        }

        #endregion
    }
}
