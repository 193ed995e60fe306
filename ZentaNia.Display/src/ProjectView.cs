using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Обёртка для проекта 
	/// </summary>
	public class ProjectView: NotifyPropertyChanged
	{
	}
}
