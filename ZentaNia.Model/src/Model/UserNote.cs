using System;

namespace ZentaNia.Model
{
    /// <summary>
    /// A dated note of a project or worker (IObjectWithNotes.Notes); the bridge keeps it as a
    /// comment keyed by its date.
    /// </summary>
    public class UserNote
    {
        public DateTime Date { get; set; }
        public string Text { get; set; }
    }
}
