using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Контакт
	/// </summary>
	public class Contact : SystemObject, IHasUserProperties<ContactUserProperty>
	{
		/// <summary>
		/// Создает новый объект Contact
		/// </summary>
		public Contact()
		{
			// Attributes, UserProperties and InfoProperties are all name and value lists on the
			// contact, each kept in its own separate collection.
			Attributes = new List<Attribute>();
			UserProperties = new List<ContactUserProperty>();
			InfoProperties = new List<ContactInfoProperty>();
		}
		/// <summary>
		/// Имя
		/// </summary>
		public virtual string FirstName
		{
			get; set;
		}
		/// <summary>
		/// Фамилия
		/// </summary>
		public virtual string SecName
		{
			// The names SecName and Patronimic are kept as they are; renaming them could break
			// persistence mappings.
			get; set;
		}
		/// <summary>
		/// Отчество
		/// </summary>
		public virtual string Patronimic
		{
			get; set;
		}
		/// <summary>
		/// Коллекция расширенных атрибутов
		/// </summary>
		public virtual IList<Attribute> Attributes
		{
			get; protected set;
		}
		/// <summary>
		/// Экземпляры пользовательских свойств
		/// </summary>
		public virtual IList<ContactUserProperty> UserProperties { get; protected set; }

		/// <summary>
		///  Информационные свойства контакта
		/// </summary>
		public virtual IList<ContactInfoProperty> InfoProperties { get; protected set; }
	}
}
