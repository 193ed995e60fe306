namespace PPM.NH.Core
{
	/// <summary>
	/// Информационное поле консультанта
	/// </summary>
	public class ContactInfoProperty : Entity
	{
		/// <summary>
		/// Название свойства
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Значение свойства
		/// </summary>
		public virtual string Value
		{
			get; set;
		}
		/// <summary>
		/// Контакт
		/// </summary>
		public virtual Contact Contact
		{
			// This is the back-reference to the owning contact's InfoProperties.
			get; set;
		}
	}
}
