using ZentaNia.Core;
using System.Windows;

namespace ZentaNia.Views
{
  /// <summary>
  /// Returns true only when all three flags are true: delete enabled, move enabled and move
  /// checked.
  /// </summary>
  public class DeleteMilestoneDialogConverter : UniConverter
  {
    public bool IsComboEnabled(bool isDeleteEnabled, bool isMoveEnabled, bool isMoveChecked)
    {
      return isDeleteEnabled && isMoveEnabled ? isMoveChecked : false; 
    }
  }
}
