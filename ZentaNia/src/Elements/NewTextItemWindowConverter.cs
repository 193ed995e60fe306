/*
 * Maps a comment string to WPF visibility: a non-empty comment shows its block, while null or
 * empty collapses it.
 */
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
	public class NewTextItemWindowConverter : UniConverter
	{
		public Visibility GetCommentBlockVisibility( string comment )
		{
			if ( !string.IsNullOrEmpty( comment ) )
				return Visibility.Visible;
			return Visibility.Collapsed;
		}
	}
}
