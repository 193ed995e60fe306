namespace PPM.NH.Core
{
	/// <summary>
	/// Класс сущности Core
	/// </summary>
	public abstract class Entity
	{
		/// <summary>
		/// Идентификатор сущности
		/// </summary>
		public virtual string ID
		{
			// The ID has a protected setter, so only subclasses such as Employment can assign it
			// after construction.
			get; 
			protected set;
		}
	}
}
