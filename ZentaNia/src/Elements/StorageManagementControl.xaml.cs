using System.Windows;
using System.Windows.Controls;
using ZentaNia.Storage;
using Forms = System.Windows.Forms;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
	/// <summary>
	/// Interaction logic for StorageManagementControl.xaml
	/// </summary>
	public partial class StorageManagementControl : UserControl
	{

	}
}
