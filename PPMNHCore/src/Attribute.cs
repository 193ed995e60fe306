using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Атрибут контакта
	/// </summary>
	public class Attribute : Entity
	{
		/// <summary>
		/// Имя 
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Значение атрибута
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
			// This is a back-reference to the contact's Attributes list.
			get; set;
		}
	}
}
