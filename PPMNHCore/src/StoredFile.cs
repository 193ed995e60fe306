namespace PPM.NH.Core
{
	/// <summary>
	/// Файл
	/// </summary>
	public class StoredFile : Entity
	{
		/// <summary>
		/// Имя
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Путь
		/// </summary>
		public virtual string Path
		{
			get; set;
		}
		/// <summary>
		/// Объект пользовательского интерфейса с которым связан файл
		/// </summary>
		public virtual SystemObject SystemObject
		{
			// This is a back-reference; keep it in step with the owner's StoredFiles list.
			get; set;
		}
	}
}
