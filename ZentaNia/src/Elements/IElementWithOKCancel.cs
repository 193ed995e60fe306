/*
 * Contract for elements that react to OK and Cancel actions.
 */
using ZentaNia.Bridge;
using ZentaNia.Core;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements
{
	public interface IElementWithOKCancel
	{
		void OnOK();
		
		void OnCancel();
	}
}
