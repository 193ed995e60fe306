/*
 * Implements a search box that finds NavigationItem nodes in the tree rooted at Group whose names
 * contain the typed text, ignoring case, and lets the user step between the matches. Setting
 * SearchingText or IsSearching leads to BeginSearch, which resets the results and schedules
 * StartSearch through Dispatcher.Delay. StartSearch clears the marks on the tree, then Search
 * walks it depth first, collecting matches in SearchingItems and marking the first one as current.
 * Turning IsSearching off, or changing Group, zeroes the count and schedules ClearSearch over the
 * tree. The arrow buttons and the Return, Up and Down keys move the current match, wrapping at
 * both ends.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ZentaNia.Core;
using ZentaNia.Display;

namespace ZentaNia.Elements
{
	/// <summary>
	/// Interaction logic for SearchingTextBox.xaml
	/// </summary>
	public partial class SearchingTextBox : UserControl
	{
		/// <summary>
		/// If a search is already active, a text change reruns it. Otherwise non-empty text turns
		/// IsSearching on, and that callback starts the search. Empty text while not searching does
		/// nothing.
		/// </summary>
		public static DependencyProperty SearchingTextProperty = DependencyProperty.Register("SearchingText", typeof(string), typeof(SearchingTextBox), new PropertyMetadata(string.Empty, OnSearchingTextChanged));
		public string SearchingText
		{
			get { return (string)GetValue(SearchingTextProperty); }
			set { SetValue(SearchingTextProperty, value); }
		}

		/// <summary>
		/// The default list in the metadata is one instance shared by every control, so the
		/// constructor gives each control its own list.
		/// </summary>
		public static DependencyProperty SearchingItemsProperty = DependencyProperty.Register("SearchingItems", typeof(List<NavigationItem>), typeof(SearchingTextBox), new PropertyMetadata(new List<NavigationItem>()));
		public List<NavigationItem> SearchingItems
		{
			get { return (List<NavigationItem>)GetValue(SearchingItemsProperty); }
			set { SetValue(SearchingItemsProperty, value); }
		}

		/// <summary>
		/// Lowercased copy of SearchingText, taken in BeginSearch. Search stops whenever its text
		/// no longer equals this value.
		/// </summary>
		private string _LowerSerchingText;

		public static DependencyProperty CurrentSearchingItemProperty = DependencyProperty.Register("CurrentSearchingItem", typeof(NavigationItem), typeof(SearchingTextBox));
		public NavigationItem CurrentSearchingItem
		{
			get { return (NavigationItem)GetValue(CurrentSearchingItemProperty); }
			set { SetValue(CurrentSearchingItemProperty, value); }
		}

		public static DependencyProperty IsSearchingProperty = DependencyProperty.Register("IsSearching", typeof(bool), typeof(SearchingTextBox), new PropertyMetadata(IsSearchingChanged));
		public bool IsSearching
		{
			get { return (bool)GetValue(IsSearchingProperty); }
			set { SetValue(IsSearchingProperty, value); }
		}

		public static DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(GroupingType), typeof(SearchingTextBox), new PropertyMetadata(OnGroupChanged));
		public GroupingType Group
		{
			get { return (GroupingType)GetValue(GroupProperty); }
			set { SetValue(GroupProperty, value); }
		}

		/// <summary>
		/// Stays at -1 until the first search completes, and is set to 0 when searching ends.
		/// </summary>
		public static DependencyProperty SearchingItemsCountProperty = DependencyProperty.Register("SearchingItemsCount", typeof(int), typeof(SearchingTextBox), new PropertyMetadata(-1));
		/// <summary>
		/// Gets or sets the searching items count.
		/// </summary>
		/// <value>
		/// The searching items count.
		/// </value>
		public int SearchingItemsCount
		{
			get { return (int)GetValue(SearchingItemsCountProperty); }
			set { SetValue(SearchingItemsCountProperty, value); }
		}

		#region Dependency Property Callbacks
		private static void OnSearchingTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SearchingTextBox stb = d as SearchingTextBox;
			if (stb.IsSearching)
			{
				stb.BeginSearch();
				return;
			}

			if (!string.IsNullOrEmpty(stb.SearchingText))
				stb.IsSearching = true;
		}

		private static void OnGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// A null old value means Group is being set for the first time, so there is no search
			// state to reset.
			if (e.OldValue == null) return;

			SearchingTextBox stb = d as SearchingTextBox;
			if (stb.IsSearching)
			{
				// Turning IsSearching off runs IsSearchingChanged, which calls EndSearch.
				// Returning here keeps EndSearch from running twice.
				stb.IsSearching = false;
				return;
			}

			stb.EndSearch();
		}

		private static void IsSearchingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SearchingTextBox stb = d as SearchingTextBox;

			if (stb.IsSearching)
			{
				// Focusing the box sends the Return, Escape and arrow keys to Box_PreviewKeyDown.
				if (!stb.Box.IsFocused)
					stb.Box.Focus();

				stb.BeginSearch();
			}
			else
			{
				stb.SearchingItemsCount = 0;
				stb.EndSearch();
			}
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchingTextBox" /> class.
		/// </summary>
		public SearchingTextBox()
		{
			InitializeComponent();
			SetCurrentValue(SearchingItemsProperty, new List<NavigationItem>());
		}

		private void BeginSearch()
		{
			// Search lowercases each Name the same way, so the match ignores case. For example,
			// "Foo" matches "myfoobar".
			_LowerSerchingText = SearchingText.ToLower();
			SearchingItems.Clear();
			CurrentSearchingItem = null;
			DelayStartSearch(Group);
		}

		private void EndSearch()
		{
			SearchingItems.Clear();
			CurrentSearchingItem = null;
			DelayClearSearch(Group);
		}

		private void DelayClearSearch(NavigationItem item)
		{
			Dispatcher.Delay(() => ClearSearch(item));
		}

		private void DelayStartSearch(NavigationItem item)
		{
			Dispatcher.Delay(() => StartSearch(item));
		}

		private void ClearSearch(NavigationItem item)
		{
			if(item == null)
				return;

			item.SearchingText = string.Empty;
			item.IsCurrentSearch = false;

			if (!item.HasChildren)
				return;

			foreach (NavigationItem child in item.Children)
				ClearSearch(child);
		}

		private void StartSearch(NavigationItem item)
		{
			if(item == null)
				return;

			// The results are cleared again when the delayed call actually runs. ClearSearch
			// removes the highlights from the previous matches before the new ones are marked.
			SearchingItems.Clear();
			CurrentSearchingItem = null;
			ClearSearch(item);
			this.Search(item, _LowerSerchingText);
			SearchingItemsCount = SearchingItems.Count;
		}

		private void Search(NavigationItem item, string text)
		{
			Contract.IsNotNull(item);

			if (text != _LowerSerchingText)
				return;

			// Empty search text finds nothing. A nameless item also ends the walk, so its children
			// are not visited.
			if (string.IsNullOrEmpty(item.Name) || string.IsNullOrEmpty(text))
				return;

			// GroupingType nodes are never counted as matches, but the walk still descends into
			// their children.
			if (item.Name.ToLower().Contains(text) && !(item is GroupingType))
			{
				SearchingItems.Add(item);
				item.SearchingText = text;

				if (CurrentSearchingItem == null)
				{
					item.IsCurrentSearch = true;
					CurrentSearchingItem = item;
				}
			}

			if (!item.HasChildren)
				return;

			foreach (NavigationItem child in item.Children)
				Search(child, text);
		}

		private void CurrentSearchingItem_Move(bool isNext)
		{
			// With zero or one match there is nowhere to move.
			if (SearchingItems.Count < 2) return;

			if (CurrentSearchingItem == null)
			{
				CurrentSearchingItem = isNext ? SearchingItems.First() :
										SearchingItems.Last();
				return;
			}

			// Finds the index of the current match and steps with wraparound. With 3 matches and
			// the current one at index 2, "next" goes to index 0; from index 0, "previous" goes to
			// index 2.
			for (int i = 0; i < SearchingItems.Count; i++)
			{
				NavigationItem currentItem = SearchingItems[i];
				if (currentItem == CurrentSearchingItem)
				{
					CurrentSearchingItem.IsCurrentSearch = false;

					if (i == 0)
						CurrentSearchingItem = isNext ? SearchingItems[i + 1] : SearchingItems.Last();
					else if (i == SearchingItems.Count - 1)
						CurrentSearchingItem = isNext ? SearchingItems.First() : SearchingItems[i - 1];
					else
						CurrentSearchingItem = isNext ? SearchingItems[i + 1] : SearchingItems[i - 1];

					// expand parent
					if (CurrentSearchingItem.Level > 1 && !CurrentSearchingItem.Parent.IsExpanded)
						CurrentSearchingItem.Parent.IsExpanded = true;

					CurrentSearchingItem.IsCurrentSearch = true;
					break;
				}
			}
		}

		private void SearchArrowUpButton_Click(object sender, RoutedEventArgs e)
		{
			CurrentSearchingItem_Move(false);
		}

		private void SearchArrowDownButton_Click(object sender, RoutedEventArgs e)
		{
			CurrentSearchingItem_Move(true);
		}

		private void Box_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.SearchingText))
				IsSearching = true;
		}

		private void Box_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Return steps to the next match while searching; otherwise it starts a search. With
			// empty text that search finds nothing and sets the count to 0.
			if (e.Key == Key.Return)
			{
				if (IsSearching)
					CurrentSearchingItem_Move(true);
				else
					IsSearching = true;
			}

			// Escape ends the search, which zeroes the count and clears every mark in the tree.
			if (e.Key == Key.Escape)
			{
				IsSearching = false;
			}

			if (e.Key == Key.Down)
				CurrentSearchingItem_Move(true);

			if (e.Key == Key.Up)
				CurrentSearchingItem_Move(false);
		}
	}

}
