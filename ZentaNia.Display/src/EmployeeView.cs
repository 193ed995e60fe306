using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Обёртка для сотрудника
	/// </summary>
	public class EmployeeView: NotifyPropertyChanged
	{
	}
}
