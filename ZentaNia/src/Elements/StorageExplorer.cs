using ZentaNia.Storage;
using ZentaNia.Elements;
using System.Windows;
using ZentaNia.Core;
using System.Windows.Documents;
using System.Windows.Controls;
using ZentaNia.Properties;

namespace ZentaNia.Elements
{
	#region StorageManager

	/// <summary>
	/// Специализированное MessageBox-подобное для замены системного для работы с SMGUIModel
	/// </summary>
	public interface ISMGUIHost
	{
		/// <summary>
		/// Returns false when the user cancels; on success path holds the chosen folder.
		/// </summary>
		bool ShowFolderBrowserDialog(ref string path, bool CanCreateFolder);

		void ShowNotification(string text);
		
		string DisplayFlowMessage(FlowDocument messageDoc);

		/// <summary>
		/// ActionName labels the confirming button, separate from caption and message.
		/// </summary>
		bool Confirm(string Caption, string Message, string ActionName);
	}

	/// <summary>
	/// Интерфейс алгоритма чтения файлов на файловой системе. Используется SMModel. Нужен для тестов
	/// </summary>
	public interface IFolderTools
	{
		/// <summary>
		/// File-system operations behind an interface so storage logic can run against a test
		/// double.
		/// </summary>
		bool IsExists(string path);

		bool IsEmpty(string path);

		bool PathEquals(string path1, string path2);

		bool IsStorage(string path);

		void ClearFolder(string path);

		/// <summary>
		/// Removes everything in path apart from folder2Leave.
		/// </summary>
		void ClearFolderExcept(string path, string folder2Leave);

		void RemoveFolder(string prevPath);

		void Create(string path);

		void Explore(string path);

		/// <summary>
		/// Used to reject a target folder inside the current storage.
		/// </summary>
		bool IsChildOf(string childPath, string parentPath);

		string ParentOf(string path);
	}
	#endregion
}
