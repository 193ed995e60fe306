/*
 * Supplies values for main page bindings: a 2-unit border while editing, or none otherwise. It
 * also checks whether a scale button's tag matches the selected scale and picks a label from the
 * amount type.
 */
namespace ZentaNia.Pages
{
    using ZentaNia.Elements;
    using ZentaNia.Calculation;
    using ZentaNia.Core;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Effects;
    
    public class MainPageConverter : UniConverter
    {
        public Thickness GetEditBorderThickness(bool isEdit)
        {
            if (!isEdit) return new Thickness(0);
            return new Thickness(2);
        }

        public bool IsScaleButtonChecked(string tag, int ScaleIndex)
        {
            // int.Parse throws on a tag that is not an integer. For example, tag "2" with
            // ScaleIndex 2 gives true.
            return int.Parse(tag) == ScaleIndex;
        }

        public string CalcModeButtonText(AmountType amt)
        { 
            return amt ==AmountType.days? StringTable.CalcInHours:StringTable.CalcInTasks;
        }
    }
   
}
