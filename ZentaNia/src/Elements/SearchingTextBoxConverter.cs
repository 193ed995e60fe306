namespace ZentaNia.Elements
{
    using ZentaNia.Core;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class SearchingTextBoxConverter : UniConverter
    {
        /// <summary>
        /// Pink only when a non-empty search found nothing; an empty box keeps the normal
        /// background.
        /// </summary>
        public Brush GetBoxBackground(bool isSearching, int searchingCount, string searchingText)
        {
            if (isSearching && searchingCount == 0 && !string.IsNullOrEmpty(searchingText)) return Brushes.LightPink;
            return SystemColors.WindowBrush;
        }

        /// <summary>
        /// Displays the total number of items found (if any)
        /// </summary>
        public string SearchingItemsCountText(int searchingCount)
        {
            return string.Format("({0})", searchingCount);
        }


        /// <summary>
        /// Display the total count only when > 1
        /// </summary>
        public Visibility SearchingItemsMoreOne(int searchingCount)
        {
            // Zero or one match hides the count.
            if (searchingCount <= 1) return Visibility.Collapsed;
            return Visibility.Visible;
        }

    }

    
}
