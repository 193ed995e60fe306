/*
 * Two converters for the projects view: one builds a sorted skill list for a menu, and the other
 * picks the background brush for the workers tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Model;

namespace ZentaNia.Views
{
	public class SkillsMenuBuilder : UniConverter
	{
		public IEnumerable<string> CreateMenu(WeakObservableCollection<string> allSkills)
		{
			// Pairs the skill collection with a one-item collection holding an empty string, so
			// the unioned list gains an empty entry, which string.Compare sorts before any
			// non-empty skill.
			var allSkillsCollections = new WeakObservableCollection<WeakObservableCollection<string>>
                {
                    allSkills, new WeakObservableCollection<string> {string.Empty}
                };

			return allSkillsCollections.ToReadOnly().UnionAll(x => x.ToReadOnly()).ToAutoProcessed().SortedOn(string.Compare);
		}

		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Supplies "CreateMenu" as the parameter when the binding gives none.
			return base.Convert(value, targetType, parameter ?? "CreateMenu", culture);
		}
	}

	public class WorkersViewConverter : UniConverter
	{
		public Brush GetWorkersTreeBackground(bool isSearching)
		{			
			// Searching switches the tree from the window brush to the control-light brush.
			if (!isSearching)
			{
				return SystemColors.WindowBrush;
			}

			return SystemColors.ControlLightBrush;
		}
	}
}
