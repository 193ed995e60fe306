/*
 * Contract for model objects that carry observable user notes and save their changes through
 * SilentSaveChanges.
 */
using System.Collections.ObjectModel;

namespace ZentaNia.Model
{
    public interface IObjectWithNotes
    {
        ObservableCollection<UserNote> Notes { get; }

        void SilentSaveChanges();
    }
}
