using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Объект системы
	/// </summary>
	public class SystemObject : Entity
	{
		/// <summary>
		/// Создает объкт SystemObject
		/// </summary>
		public SystemObject()
		{
			// Both lists are created here because their setters are protected, so outside code can
			// only add items or remove them.
			StoredFiles = new List<StoredFile>();
			UserComments = new List<UserComment>();
		}
		/// <summary>
		/// Привязанные файлы
		/// </summary>
		public virtual IList<StoredFile> StoredFiles
		{
			get; protected set;
		}
		/// <summary>
		/// Комментарии пользователей
		/// </summary>
		public virtual IList<UserComment> UserComments
		{
			get; protected set;
		}
	}
}
