using System.Windows.Controls;

namespace ZentaNia.Controls
{
	/// <summary>
	/// The tree of the properties bar, the works trees and the assignment dialog. Its users set only
	/// what a TreeView has (items, item template, style, sorting of the items), so it keeps the
	/// TreeView's own template and items.
	/// </summary>
	public class TreeListView : TreeView
	{
	}
}
