/*
 * Computes what a notes list shows: the newest notes up to a count, how many more exist, and
 * whether the more button appears.
 */
using ZentaNia.Core;
using ZentaNia.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ZentaNia.Views
{
  public class NotesViewConverter : UniConverter
  {
    public IEnumerable<UserNote> VisibleNotes(IEnumerable<UserNote> all, int visibleCount)
    {
      return all.OrderByDescending(x => x.Date).Take(visibleCount).ToList();
    }

    public string AvailableMore(int TotalCount, int visibleCount, int maxMore)
    {
      // Clamps the remainder to 0..maxMore, so 12 total with 5 visible and maxMore 3 gives "3",
      // and 4 visible of 4 gives "0".
      return System.Math.Max(0, System.Math.Min(maxMore, TotalCount - visibleCount)).ToString();
    }

    public Visibility MoreButtonVisibility(int TotalCount, int visibleCount)
    {
      return visibleCount < TotalCount ? Visibility.Visible : Visibility.Collapsed;
    }

    public int InvisibleCount(int TotalCount, int VisibleCount)
    {
      return System.Math.Max(0, (TotalCount -VisibleCount));
    }
  
  }
}
